/*
 * Holds a location's code, city and state; new instances give code and city the same default.
 */
namespace BravaTec
{
    public class Location
    {
        public Location()
        {
            Code = "City1";
            City = "City1";
        }

        public string Code { get; set; }

        public string City { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public string State { get; set; }
    }
}

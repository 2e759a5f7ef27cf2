/* Stand-in for the handheld's coredll.dll, built into libcoredll.so beside the exe.
   BitBlt reports success and copies nothing: Mono's window graphics give no pixels to read. */
int BitBlt(void *hdc, int x, int y, int width, int height, void *hdcSrc, int xSrc, int ySrc, int rop)
{
    return 1;
}

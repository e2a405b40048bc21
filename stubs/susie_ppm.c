/*
 * STAND-IN for a Susie image plug-in (*.spi, a native Windows DLL that cannot be had here).
 *
 * SUSIE_CONTOL.SusiePlugin opens a plug-in with LoadLibrary (libwinapi.so hands that on to
 * dlopen) and calls GetPluginInfo, IsSupported and GetPicture. This one reads binary PPM images
 * (P6, up to 255 levels a sample) handed over in memory and returns them as GetPicture's caller
 * expects: a BITMAPINFOHEADER and the 24-bit bottom-up pixel rows, each in memory from
 * LocalAlloc (libwinapi.so), which the caller locks, copies and frees.
 *
 * SusiePlugin asks for the entry points and the API version by hidden strings; the program's
 * hidden-string stand-in (al.agl in src/Resources/StringTable.StandIn.cs) gives "K_I" + key + "_" for
 * them. So the entry points are exported under those names too, the version reported is the one
 * that the loader compares with before it binds GetPicture, and FileCatalog.csproj names the
 * built file after SusieMain's scan pattern. Keep these in step with that stand-in's rule.
 */
#include <stddef.h>
#include <stdint.h>

typedef void *HANDLE;
typedef int32_t (*ProgressCallback)(int32_t num, int32_t denom, int32_t data);

HANDLE LocalAlloc(uint32_t flags, size_t size);
HANDLE LocalFree(HANDLE memory);

#define API_VERSION "K_I3082973098_"  /* al.agl(-1211994198) */

static const char *const info[] = {
    API_VERSION,
    "PPM stand-in plug-in",
    "*.ppm",
    "Binary PPM (P6)",
};

int32_t GetPluginInfo(int32_t infono, char *buf, int32_t buflen)
{
    int32_t n = 0;
    if (infono < 0 || infono >= (int32_t)(sizeof info / sizeof info[0]) || buflen <= 0) return 0;
    for (const char *s = info[infono]; s[n] && n < buflen - 1; n++) buf[n] = s[n];
    buf[n] = 0;
    return n;
}

static int is_space(uint8_t c)
{
    return c == ' ' || c == '\t' || c == '\n' || c == '\r' || c == '\v' || c == '\f';
}

int32_t IsSupported(const char *filename, const uint8_t *head)
{
    /* A value below 64K is a file handle, not the head of the file: not read here. */
    if ((uintptr_t)head <= 0xFFFF) return 0;
    return head[0] == 'P' && head[1] == '6' && is_space(head[2]);
}

/* Reads one header number after whitespace and comments; -1 when there is none. */
static long read_number(const uint8_t *data, size_t len, size_t *pos)
{
    long value = 0;
    int digits = 0;
    while (*pos < len && (is_space(data[*pos]) || data[*pos] == '#')) {
        if (data[*pos] == '#')
            while (*pos < len && data[*pos] != '\n') (*pos)++;
        else
            (*pos)++;
    }
    for (; *pos < len && data[*pos] >= '0' && data[*pos] <= '9'; (*pos)++, digits++)
        if (value < 10000000) value = value * 10 + (data[*pos] - '0');
    return digits ? value : -1;
}

static uint8_t scale(uint8_t sample, long maxval)
{
    return (uint8_t)(((sample < maxval ? sample : maxval) * 255 + maxval / 2) / maxval);
}

#pragma pack(push, 1)
typedef struct {
    uint32_t biSize;
    int32_t biWidth, biHeight;
    uint16_t biPlanes, biBitCount;
    uint32_t biCompression, biSizeImage;
    int32_t biXPelsPerMeter, biYPelsPerMeter;
    uint32_t biClrUsed, biClrImportant;
} BITMAPINFOHEADER;
#pragma pack(pop)

#define SPI_NOT_IMPLEMENTED -1
#define SPI_UNKNOWN_FORMAT 2
#define SPI_BROKEN_DATA 3
#define SPI_NO_MEMORY 4
#define LMEM_ZEROINIT 0x40

int32_t GetPicture(const uint8_t *buf, int32_t len, uint32_t flag, HANDLE *pHBInfo, HANDLE *pHBm,
                   ProgressCallback progress, int32_t lData)
{
    size_t pos = 2, size = len > 0 ? (size_t)len : 0;
    long width, height, maxval;
    if ((flag & 7) != 1) return SPI_NOT_IMPLEMENTED; /* only input from memory */
    if (size < 3 || buf[0] != 'P' || buf[1] != '6') return SPI_UNKNOWN_FORMAT;
    width = read_number(buf, size, &pos);
    height = read_number(buf, size, &pos);
    maxval = read_number(buf, size, &pos);
    if (width <= 0 || height <= 0 || maxval <= 0 || pos >= size || !is_space(buf[pos])) return SPI_BROKEN_DATA;
    if (maxval > 255) return SPI_UNKNOWN_FORMAT;
    pos++;
    if ((size - pos) / 3 / (size_t)width < (size_t)height) return SPI_BROKEN_DATA;

    size_t stride = ((size_t)width * 3 + 3) & ~(size_t)3;
    BITMAPINFOHEADER *header = LocalAlloc(LMEM_ZEROINIT, sizeof *header);
    uint8_t *pixels = LocalAlloc(LMEM_ZEROINIT, stride * height);
    if (!header || !pixels) {
        LocalFree(header);
        LocalFree(pixels);
        return SPI_NO_MEMORY;
    }
    header->biSize = sizeof *header;
    header->biWidth = width;
    header->biHeight = height;
    header->biPlanes = 1;
    header->biBitCount = 24;
    header->biSizeImage = stride * height;
    /* PPM rows run top-down in RGB order; the bitmap's run bottom-up in BGR order. */
    for (long y = 0; y < height; y++) {
        const uint8_t *from = buf + pos + (size_t)y * width * 3;
        uint8_t *to = pixels + (size_t)(height - 1 - y) * stride;
        for (long x = 0; x < width; x++, from += 3, to += 3) {
            to[0] = scale(from[2], maxval);
            to[1] = scale(from[1], maxval);
            to[2] = scale(from[0], maxval);
        }
    }
    *pHBInfo = header;
    *pHBm = pixels;
    return 0;
}

/* The names under which SusiePlugin asks for the entry points (al.agl of its keys). */
int32_t K_I3082972781_(int32_t, char *, int32_t) __attribute__((alias("GetPluginInfo")));
int32_t K_I3082972737_(const char *, const uint8_t *) __attribute__((alias("IsSupported")));
int32_t K_I3082973077_(const uint8_t *, int32_t, uint32_t, HANDLE *, HANDLE *, ProgressCallback, int32_t)
    __attribute__((alias("GetPicture")));

/* Stand-in for the Windows shell calls of the Archive Editor's Utility: shlwapi
   StrFormatByteSize/StrFormatByteSizeW, shell32 SHGetFileInfo (type name and icon) and user32
   DestroyIcon.
   Built as libshell.so and mapped by MixToolArchiveEditor.dll.config; Mono hands strings over as UTF-8.
   Sizes are written as Windows does (three significant digits, cut, not rounded); the type name
   comes from the extension; the icon is a blank placeholder made through libgdiplus, where Mono's
   Icon.FromHandle looks for it. */
/* 64-bit file offsets: the 32-bit stat fails for a file of 2 GiB or more. */
#define _FILE_OFFSET_BITS 64
#include <dlfcn.h>
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1
#define SHGFI_TYPENAME 0x400

typedef struct
{
    void *hIcon;
    int iIcon;
    uint32_t dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

long long StrFormatByteSizeW(long long fileSize, char *buffer, unsigned int bufferSize)
{
    static const char units[] = "KMGTPE";
    long double v = fileSize;
    int u = 0, decimals;

    if (bufferSize == 0)
        return 0;
    if (fileSize < 1024)
    {
        snprintf(buffer, bufferSize, "%lld バイト", fileSize);
        return (long long)(intptr_t)buffer;
    }
    for (v /= 1024; v >= 1000 && u < 5; u++)
        v /= 1024;
    decimals = v < 10 ? 2 : v < 100 ? 1 : 0;
    v = floorl(v * (decimals == 2 ? 100 : decimals == 1 ? 10 : 1)) / (decimals == 2 ? 100 : decimals == 1 ? 10 : 1);
    snprintf(buffer, bufferSize, "%.*Lf %cB", decimals, v, units[u]);
    return (long long)(intptr_t)buffer;
}

long long StrFormatByteSize(long long fileSize, char *buffer, unsigned int bufferSize)
{
    return StrFormatByteSizeW(fileSize, buffer, bufferSize);
}

/* Mono's HICON is a libgdiplus image: Icon.FromHandle copies it with GdipCreateBitmapFromHICON. */
static void *BlankIcon(int size)
{
    int (*fromScan0)(int, int, int, int, void *, void **);
    int (*toHicon)(void *, void **);
    int (*dispose)(void *);
    int (*startup)(uintptr_t *, void *, void *);
    struct { uint32_t version; void *callback; int noThread, noCodecs; } input = { 1, 0, 0, 0 };
    uintptr_t token;
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY), *bitmap = 0, *icon = 0;

    if (!gdiplus)
        return 0;
    fromScan0 = dlsym(gdiplus, "GdipCreateBitmapFromScan0");
    toHicon = dlsym(gdiplus, "GdipCreateHICONFromBitmap");
    dispose = dlsym(gdiplus, "GdipDisposeImage");
    startup = dlsym(gdiplus, "GdiplusStartup");
    /* 18 is GdiplusNotInitialized: System.Drawing has not started libgdiplus yet. */
    if (fromScan0(size, size, 0, 0x26200A, 0, &bitmap) == 18 && startup(&token, &input, 0) == 0)
        fromScan0(size, size, 0, 0x26200A, 0, &bitmap);
    if (bitmap)
    {
        toHicon(bitmap, &icon);
        dispose(bitmap);
    }
    return icon;
}

void *SHGetFileInfo(const char *pszPath, uint32_t dwFileAttributes, SHFILEINFO *psfi, uint32_t cbFileInfo, uint32_t uFlags)
{
    struct stat st;
    const char *name, *ext;
    char upper[64];
    size_t i;

    if (!pszPath || stat(pszPath, &st) != 0)
        return 0;
    if (uFlags & SHGFI_TYPENAME)
    {
        name = pszPath + strlen(pszPath);
        while (name > pszPath && name[-1] != '/' && name[-1] != '\\')
            name--;
        ext = strrchr(name, '.');
        if (S_ISDIR(st.st_mode))
            snprintf(psfi->szTypeName, sizeof psfi->szTypeName, "ファイル フォルダー");
        else if (!ext || !ext[1])
            snprintf(psfi->szTypeName, sizeof psfi->szTypeName, "ファイル");
        else
        {
            for (i = 0; ext[i + 1] && i < sizeof upper - 1; i++)
                upper[i] = ext[i + 1] >= 'a' && ext[i + 1] <= 'z' ? ext[i + 1] - 'a' + 'A' : ext[i + 1];
            upper[i] = 0;
            snprintf(psfi->szTypeName, sizeof psfi->szTypeName, "%s ファイル", upper);
        }
    }
    if (uFlags & SHGFI_ICON)
    {
        psfi->hIcon = BlankIcon(uFlags & SHGFI_SMALLICON ? 16 : 32);
        if (!psfi->hIcon)
            return 0;
    }
    return (void *)1;
}

/* Frees an icon SHGetFileInfo made: Mono's HICON is a libgdiplus image. */
int DestroyIcon(void *hIcon)
{
    int (*dispose)(void *);
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);

    if (!gdiplus || !hIcon)
        return 0;
    dispose = dlsym(gdiplus, "GdipDisposeImage");
    return dispose(hIcon) == 0;
}

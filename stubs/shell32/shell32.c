/* Stand-in for Windows' shell32.dll SHGetFileInfo and user32.dll DestroyIcon under Mono on Linux:
   there an icon handle is a libgdiplus image, so SHGetFileInfo hands out a blank ARGB bitmap
   (16x16 for SHGFI_SMALLICON, 32x32 otherwise) and DestroyIcon disposes it. */

#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

typedef struct
{
    uint32_t GdiplusVersion;
    void *DebugEventCallback;
    int SuppressBackgroundThread;
    int SuppressExternalCodecs;
} StartupInput;

typedef struct
{
    void *hIcon;
    int iIcon;
    uint32_t dwAttributes;
} FileInfoHead;

typedef int (*StartupFn)(uintptr_t *, const StartupInput *, void *);
typedef int (*CreateBitmapFn)(int, int, int, int, unsigned char *, void **);
typedef int (*GetGraphicsFn)(void *, void **);
typedef int (*ClearFn)(void *, uint32_t);
typedef int (*DeleteFn)(void *);

static void *gdiplus;
static StartupFn gdip_startup;
static CreateBitmapFn gdip_create_bitmap;
static GetGraphicsFn gdip_get_graphics;
static ClearFn gdip_clear;
static DeleteFn gdip_delete_graphics;
static DeleteFn gdip_dispose_image;

static int load_gdiplus(void)
{
    StartupInput input;
    uintptr_t token = 0;

    if (gdiplus != NULL)
        return 1;
    gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW);
    if (gdiplus == NULL)
        gdiplus = dlopen("libgdiplus.so", RTLD_NOW);
    if (gdiplus == NULL)
        return 0;
    gdip_startup = (StartupFn)dlsym(gdiplus, "GdiplusStartup");
    gdip_create_bitmap = (CreateBitmapFn)dlsym(gdiplus, "GdipCreateBitmapFromScan0");
    gdip_get_graphics = (GetGraphicsFn)dlsym(gdiplus, "GdipGetImageGraphicsContext");
    gdip_clear = (ClearFn)dlsym(gdiplus, "GdipGraphicsClear");
    gdip_delete_graphics = (DeleteFn)dlsym(gdiplus, "GdipDeleteGraphics");
    gdip_dispose_image = (DeleteFn)dlsym(gdiplus, "GdipDisposeImage");
    if (!gdip_startup || !gdip_create_bitmap || !gdip_get_graphics || !gdip_clear
        || !gdip_delete_graphics || !gdip_dispose_image)
    {
        dlclose(gdiplus);
        gdiplus = NULL;
        return 0;
    }
    /* libgdiplus starts once per process; a second call (Mono's own) is a no-op. */
    memset(&input, 0, sizeof(input));
    input.GdiplusVersion = 1;
    gdip_startup(&token, &input, NULL);
    return 1;
}

void *SHGetFileInfo(const char *path, uint32_t attributes, void *info, uint32_t size, uint32_t flags)
{
    FileInfoHead *head = (FileInfoHead *)info;
    void *bitmap = NULL;
    void *graphics = NULL;
    int side = (flags & SHGFI_SMALLICON) ? 16 : 32;

    (void)path;
    (void)attributes;
    if (info == NULL || size < sizeof(FileInfoHead))
        return NULL;
    memset(info, 0, size);
    if (!(flags & SHGFI_ICON))
        return (void *)1;
    if (!load_gdiplus())
        return NULL;
    if (gdip_create_bitmap(side, side, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bitmap) != 0 || bitmap == NULL)
        return NULL;
    if (gdip_get_graphics(bitmap, &graphics) == 0 && graphics != NULL)
    {
        gdip_clear(graphics, 0);
        gdip_delete_graphics(graphics);
    }
    head->hIcon = bitmap;
    return (void *)1;
}

int DestroyIcon(void *icon)
{
    if (icon == NULL || gdiplus == NULL)
        return 0;
    return gdip_dispose_image(icon) == 0;
}

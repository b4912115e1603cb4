/*
 * Stand-in for the camera maker's SDK cysuvclib_x64.dll and the UVC cameras behind it, for
 * machines that have neither. It exports the entry points that src/ calls and plays plain
 * cameras: CYSUVC_CAMERAS (default 2) says how many are plugged in; each streams a moving test
 * pattern as bottom-up 24-bit BGR frames from a thread of its own, about 30 a second; camera 1
 * also has a still pin. A still comes on CysTrigStill, or from the camera's own button when the
 * file named by CYSUVC_BUTTON appears. Recording writes an uncompressed AVI. CysLibInit can't
 * check a maker's serial and refuses every one.
 * Marshalling as Mono does it: bool is a 4-byte int, strings are UTF-16, a Guid by value is a
 * 16-byte struct.
 */
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <time.h>
#include <unistd.h>
#include "utf16.h"

typedef int BOOL;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef void (*StreamingCB)(void *pCam, uint8_t *pBuffer, int lBufferSize);
typedef void (*StillCB)(void *pCam, uint8_t *pBuffer, int lBufferSize, BOOL isSoftwareTrig);

static const GUID FORMAT_YUY2 = { 0x32595559, 0x0000, 0x0010, { 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71 } };
static const GUID FORMAT_MJPG = { 0x47504A4D, 0x0000, 0x0010, { 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71 } };
static const GUID PIN_PREVIEW = { 0xfb6c4282, 0x0353, 0x11d1, { 0x90, 0x5f, 0x00, 0x00, 0xc0, 0xcc, 0x16, 0xba } };
static const GUID PIN_STILL = { 0xfb6c428a, 0x0353, 0x11d1, { 0x90, 0x5f, 0x00, 0x00, 0xc0, 0xcc, 0x16, 0xba } };

typedef struct { const GUID *format; int width, height; } MediaType;

static const MediaType PREVIEW_TYPES[] = {
    { &FORMAT_YUY2, 640, 480 }, { &FORMAT_YUY2, 320, 240 },
    { &FORMAT_MJPG, 640, 480 }, { &FORMAT_MJPG, 1280, 720 }, { &FORMAT_MJPG, 1920, 1080 },
};
static const MediaType STILL_TYPES[] = {
    { &FORMAT_YUY2, 640, 480 }, { &FORMAT_YUY2, 1280, 960 },
    { &FORMAT_MJPG, 640, 480 }, { &FORMAT_MJPG, 2592, 1944 },
};
#define COUNT(a) ((int)(sizeof(a) / sizeof((a)[0])))

/* One property: min, max, step, default value and flag (1 auto, 2 manual), value and flag. */
typedef struct { int supported, min, max, step, defVal, defFlag, val, flag; } Prop;

/* VideoProcAmp 0..13, then CameraControl 0..6, in PropIndex order. */
static const Prop PROP_DEFAULTS[2][14] = {
    {
        { 1, -64, 64, 1, 0, 2 },        /* Brightness */
        { 1, 0, 100, 1, 50, 2 },        /* Contrast */
        { 1, -180, 180, 1, 0, 2 },      /* Hue */
        { 1, 0, 100, 1, 64, 2 },        /* Saturation */
        { 1, 0, 100, 1, 50, 2 },        /* Sharpness */
        { 1, 72, 500, 1, 100, 2 },      /* Gamma */
        { 0 },                          /* ColorEnable */
        { 1, 2800, 6500, 10, 4600, 1 }, /* Whitebalance */
        { 1, 0, 2, 1, 1, 2 },           /* BacklightCompensation */
        { 1, 0, 100, 1, 0, 2 },         /* Gain */
        { 0 }, { 0 }, { 0 },            /* Reserved1..3 */
        { 1, 0, 2, 1, 1, 2 },           /* PowerLine */
    },
    {
        { 1, -180, 180, 1, 0, 2 },      /* Pan */
        { 1, -180, 180, 1, 0, 2 },      /* Tilt */
        { 0 },                          /* Roll */
        { 1, 100, 400, 1, 100, 2 },     /* Zoom */
        { 1, -13, -1, 1, -6, 1 },       /* Exposure */
        { 0 },                          /* Iris */
        { 1, 0, 1023, 1, 68, 1 },       /* Focus */
    },
};
static const int PROP_COUNT[2] = { 14, 7 };

#define MAX_CAMS 16
#define FPS_RING 64

typedef struct {
    int number;                 /* 1-based */
    pthread_mutex_t mu;
    int open, lockfd;
    int status;                 /* 0 stopped, 1 streaming, 3 streaming and recording */
    int hasStill;
    int preview, still;         /* current media type, index into the pin's list */
    StreamingCB onFrame;
    StillCB onStill;
    pthread_t thread;
    int hasThread;
    unsigned generation, frameNo;
    int fpsEnabled, fpsCount;
    double fpsStamps[FPS_RING];
    FILE *avi;
    int aviWidth, aviHeight;
    uint32_t aviFrames;
    Prop props[2][14];
} Camera;

static Camera cams[MAX_CAMS];
static int camCount;
static pthread_once_t once = PTHREAD_ONCE_INIT;

static void init_cams(void)
{
    for (int i = 0; i < MAX_CAMS; i++) {
        Camera *c = &cams[i];
        c->number = i + 1;
        pthread_mutex_init(&c->mu, NULL);
        c->lockfd = -1;
        c->hasStill = i == 0;
        for (int t = 0; t < 2; t++)
            for (int k = 0; k < PROP_COUNT[t]; k++) {
                c->props[t][k] = PROP_DEFAULTS[t][k];
                c->props[t][k].val = c->props[t][k].defVal;
                c->props[t][k].flag = c->props[t][k].defFlag;
            }
    }
}

static Camera *cam_of(void *p)
{
    pthread_once(&once, init_cams);
    for (int i = 0; i < MAX_CAMS; i++)
        if (p == &cams[i]) return &cams[i];
    return NULL;
}

static double now_seconds(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* The pin's list of media types; NULL for a pin the camera lacks. */
static const MediaType *pin_types(Camera *c, const GUID *pin, int *count, int **current)
{
    if (memcmp(pin, &PIN_PREVIEW, sizeof(GUID)) == 0) {
        *count = COUNT(PREVIEW_TYPES);
        *current = &c->preview;
        return PREVIEW_TYPES;
    }
    if (memcmp(pin, &PIN_STILL, sizeof(GUID)) == 0 && c->hasStill) {
        *count = COUNT(STILL_TYPES);
        *current = &c->still;
        return STILL_TYPES;
    }
    *count = 0;
    return NULL;
}

static void copy_name(wchar16 *out, const char *name)
{
    while ((*out++ = (unsigned char)*name++)) {}
}

/* A moving pattern: colour bars that slide by frame, a white band at the top of the picture. */
static void fill_frame(uint8_t *buf, int w, int h, unsigned frameNo)
{
    static const uint8_t bars[8][3] = {
        { 255, 255, 255 }, { 0, 255, 255 }, { 255, 255, 0 }, { 0, 255, 0 },
        { 255, 0, 255 }, { 0, 0, 255 }, { 255, 0, 0 }, { 0, 0, 0 },
    };
    for (int y = 0; y < h; y++) {
        uint8_t *row = buf + (size_t)y * w * 3;   /* row 0 is the bottom of the picture */
        for (int x = 0; x < w; x++) {
            const uint8_t *bgr = y >= h - h / 8 ? bars[0] : bars[((x + frameNo * 4) * 8 / w) % 8];
            memcpy(row + x * 3, bgr, 3);
        }
    }
}

/* ---- AVI: RIFF 'AVI ' with avih, one 24-bit BGR video stream, movi with '00db' chunks, idx1 ---- */

static void put32(FILE *f, uint32_t v)
{
    uint8_t b[4] = { v, v >> 8, v >> 16, v >> 24 };
    fwrite(b, 1, 4, f);
}

static void put16(FILE *f, uint16_t v)
{
    uint8_t b[2] = { v, v >> 8 };
    fwrite(b, 1, 2, f);
}

static void fourcc(FILE *f, const char *cc)
{
    fwrite(cc, 1, 4, f);
}

static void write_avi_header(FILE *f, int w, int h, uint32_t frames, int withIndex)
{
    uint32_t frameSize = (uint32_t)w * h * 3;
    uint32_t moviSize = 4 + frames * (8 + frameSize);
    fourcc(f, "RIFF");
    put32(f, 4 + (8 + 192) + (8 + moviSize) + (withIndex ? 8 + frames * 16 : 0));
    fourcc(f, "AVI ");
    fourcc(f, "LIST"); put32(f, 192); fourcc(f, "hdrl");
    fourcc(f, "avih"); put32(f, 56);
    put32(f, 33333); put32(f, frameSize * 30); put32(f, 0); put32(f, withIndex ? 0x10 : 0);
    put32(f, frames); put32(f, 0); put32(f, 1); put32(f, frameSize);
    put32(f, w); put32(f, h); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    fourcc(f, "LIST"); put32(f, 116); fourcc(f, "strl");
    fourcc(f, "strh"); put32(f, 56);
    fourcc(f, "vids"); fourcc(f, "DIB "); put32(f, 0); put32(f, 0); put32(f, 0);
    put32(f, 1); put32(f, 30); put32(f, 0); put32(f, frames); put32(f, frameSize);
    put32(f, 0xFFFFFFFF); put32(f, 0);
    put16(f, 0); put16(f, 0); put16(f, w); put16(f, h);
    fourcc(f, "strf"); put32(f, 40);
    put32(f, 40); put32(f, w); put32(f, h); put16(f, 1); put16(f, 24);
    put32(f, 0); put32(f, frameSize); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    fourcc(f, "LIST"); put32(f, moviSize); fourcc(f, "movi");
}

/* Completes the file: index, sizes and frame count. Called with the camera's lock held. */
static void finish_recording(Camera *c)
{
    if (!c->avi) return;
    uint32_t frameSize = (uint32_t)c->aviWidth * c->aviHeight * 3;
    fourcc(c->avi, "idx1");
    put32(c->avi, c->aviFrames * 16);
    for (uint32_t i = 0; i < c->aviFrames; i++) {
        fourcc(c->avi, "00db"); put32(c->avi, 0x10);
        put32(c->avi, 4 + i * (8 + frameSize)); put32(c->avi, frameSize);
    }
    fseek(c->avi, 0, SEEK_SET);
    write_avi_header(c->avi, c->aviWidth, c->aviHeight, c->aviFrames, 1);
    fclose(c->avi);
    c->avi = NULL;
}

/* ---- streaming ---- */

typedef struct { Camera *cam; unsigned generation; } ThreadArg;

/* Delivers a still of the still pin's size (the preview's on a camera without one). */
static void deliver_still(Camera *c, BOOL isSoftwareTrig)
{
    pthread_mutex_lock(&c->mu);
    const MediaType *t = c->hasStill ? &STILL_TYPES[c->still] : &PREVIEW_TYPES[c->preview];
    int w = t->width, h = t->height;
    unsigned frameNo = c->frameNo;
    StillCB cb = c->onStill;
    pthread_mutex_unlock(&c->mu);

    uint8_t *buf = malloc((size_t)w * h * 3);
    fill_frame(buf, w, h, frameNo);
    if (cb) cb(c, buf, w * h * 3, isSoftwareTrig);
    free(buf);
}

static void *stream_thread(void *p)
{
    ThreadArg arg = *(ThreadArg *)p;
    Camera *c = arg.cam;
    free(p);
    uint8_t *buf = NULL;
    size_t cap = 0;
    struct timespec next;
    clock_gettime(CLOCK_MONOTONIC, &next);

    for (;;) {
        pthread_mutex_lock(&c->mu);
        if (c->generation != arg.generation || c->status == 0) {
            pthread_mutex_unlock(&c->mu);
            break;
        }
        int w = PREVIEW_TYPES[c->preview].width, h = PREVIEW_TYPES[c->preview].height;
        size_t size = (size_t)w * h * 3;
        unsigned frameNo = ++c->frameNo;
        StreamingCB cb = c->onFrame;
        if (size > cap) buf = realloc(buf, cap = size);
        fill_frame(buf, w, h, frameNo);
        if (c->avi && c->aviWidth == w && c->aviHeight == h) {
            fourcc(c->avi, "00db");
            put32(c->avi, (uint32_t)size);
            fwrite(buf, 1, size, c->avi);
            c->aviFrames++;
        }
        if (c->fpsEnabled) c->fpsStamps[c->fpsCount++ % FPS_RING] = now_seconds();
        pthread_mutex_unlock(&c->mu);

        if (cb) cb(c, buf, (int)size);

        const char *button = getenv("CYSUVC_BUTTON");
        if (button && *button && unlink(button) == 0) deliver_still(c, 0);

        next.tv_nsec += 1000000000L / 30;
        if (next.tv_nsec >= 1000000000L) { next.tv_sec++; next.tv_nsec -= 1000000000L; }
        clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &next, NULL);
    }
    free(buf);
    return NULL;
}

/* Starts the camera's thread; called with the camera's lock held. */
static BOOL start_streaming_locked(Camera *c)
{
    if (!c->open) return 0;
    if (c->status != 0) return 1;
    ThreadArg *arg = malloc(sizeof(ThreadArg));
    arg->cam = c;
    arg->generation = ++c->generation;
    c->status = 1;
    c->fpsCount = 0;
    if (c->hasThread) pthread_detach(c->thread);
    c->hasThread = pthread_create(&c->thread, NULL, stream_thread, arg) == 0;
    return c->hasThread;
}

/* Stops streaming and recording, and waits for the camera's thread unless it is the caller. */
static void stop_streaming(Camera *c)
{
    pthread_mutex_lock(&c->mu);
    finish_recording(c);
    c->status = 0;
    c->generation++;
    int join = c->hasThread;
    pthread_t t = c->thread;
    c->hasThread = 0;
    pthread_mutex_unlock(&c->mu);
    if (join) {
        if (pthread_equal(t, pthread_self())) pthread_detach(t);
        else pthread_join(t, NULL);
    }
}

/* ---- open status: a lock file per camera in the temp folder, held while the camera is open ---- */

static int lock_file(Camera *c)
{
    char path[512];
    const char *tmp = getenv("TMPDIR");
    snprintf(path, sizeof path, "%s/cysuvc-standin-camera-%d.lock", tmp && *tmp ? tmp : "/tmp", c->number);
    return open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
}

/* ---- exported entry points ---- */

BOOL CysLibInit(uint32_t sn)
{
    (void)sn;
    return 0;
}

void CysCloseDevice(void *pCam);

void CysLibRelease(void)
{
    pthread_once(&once, init_cams);
    for (int i = 0; i < MAX_CAMS; i++) CysCloseDevice(&cams[i]);
}

int CysEnumVideoDevices(void)
{
    pthread_once(&once, init_cams);
    const char *env = getenv("CYSUVC_CAMERAS");
    int n = env && *env ? atoi(env) : 2;
    camCount = n < 0 ? 0 : n > MAX_CAMS ? MAX_CAMS : n;
    return camCount;
}

void *CysGetDeviceFromIndex(int index)
{
    pthread_once(&once, init_cams);
    return index >= 0 && index < camCount ? &cams[index] : NULL;
}

BOOL CysGetFriendlyName(void *pCam, wchar16 *wszName)
{
    Camera *c = cam_of(pCam);
    char name[64];
    if (!c) return 0;
    snprintf(name, sizeof name, "Stand-in Camera %d", c->number);
    copy_name(wszName, name);
    return 1;
}

BOOL CysGetDisplayName(void *pCam, wchar16 *wszName)
{
    Camera *c = cam_of(pCam);
    char name[128];
    if (!c) return 0;
    snprintf(name, sizeof name, "\\\\?\\usb#vid_0000&pid_%04d#standin#global", c->number);
    copy_name(wszName, name);
    return 1;
}

int CysEnumMediaTypes(void *pCam, GUID guidPinCategory, int *pCount)
{
    Camera *c = cam_of(pCam);
    int count = 0, *current;
    *pCount = 0;
    if (!c || !pin_types(c, &guidPinCategory, &count, &current)) return -1;
    *pCount = count;
    return 0;
}

int CysGetMediaTypeFromIndex(void *pCam, GUID guidPinCategory, int index, GUID *pguidFormat, int *plWidth, int *plHeight)
{
    Camera *c = cam_of(pCam);
    int count, *current;
    const MediaType *types = c ? pin_types(c, &guidPinCategory, &count, &current) : NULL;
    if (!types || index < 0 || index >= count) return -1;
    *pguidFormat = *types[index].format;
    *plWidth = types[index].width;
    *plHeight = types[index].height;
    return 0;
}

int CysGetCurrentMediaType(void *pCam, GUID guidPinCategory, GUID *pguidFormat, int *plWidth, int *plHeight)
{
    Camera *c = cam_of(pCam);
    int count, *current;
    const MediaType *types = c ? pin_types(c, &guidPinCategory, &count, &current) : NULL;
    if (!types) return -1;
    pthread_mutex_lock(&c->mu);
    const MediaType *t = &types[*current];
    pthread_mutex_unlock(&c->mu);
    *pguidFormat = *t->format;
    *plWidth = t->width;
    *plHeight = t->height;
    return 0;
}

BOOL CysSetMediaType(void *pCam, GUID guidPinCategory, GUID guidFormat, int lWidth, int lHeight, BOOL streaming)
{
    Camera *c = cam_of(pCam);
    int count, *current;
    const MediaType *types = c ? pin_types(c, &guidPinCategory, &count, &current) : NULL;
    (void)streaming;
    for (int i = 0; types && i < count; i++) {
        if (memcmp(types[i].format, &guidFormat, sizeof(GUID)) == 0 && types[i].width == lWidth && types[i].height == lHeight) {
            pthread_mutex_lock(&c->mu);
            *current = i;
            pthread_mutex_unlock(&c->mu);
            return 1;
        }
    }
    return 0;
}

BOOL CysStartStreaming(void *pCam);

/* The driver's own media-type dialog, which no host here can show: the current type stays. */
BOOL CysCallPreviewMediaTypePage(void *pCam, void *hwndParent, BOOL startstreaming)
{
    (void)hwndParent;
    if (!cam_of(pCam)) return 0;
    if (startstreaming) CysStartStreaming(pCam);
    return 1;
}

/* The driver's own property dialog, which no host here can show. */
BOOL CysCallPropertyPage(void *pCam, void *hwndParent)
{
    (void)hwndParent;
    return cam_of(pCam) != NULL;
}

static Prop *prop_of(void *pCam, int type, int index)
{
    Camera *c = cam_of(pCam);
    if (!c || type < 0 || type > 1 || index < 0 || index >= PROP_COUNT[type] || !c->props[type][index].supported)
        return NULL;
    return &c->props[type][index];
}

BOOL CysGetDefaultPropty(void *pCam, int type, int index, int *pmin, int *pmax, int *pstep, int *pdefaultVal, int *pdefaultFalg)
{
    Prop *p = prop_of(pCam, type, index);
    if (!p) return 0;
    *pmin = p->min;
    *pmax = p->max;
    *pstep = p->step;
    *pdefaultVal = p->defVal;
    *pdefaultFalg = p->defFlag;
    return 1;
}

BOOL CysGetProperty(void *pCam, int type, int index, int *pval, int *pflag)
{
    Prop *p = prop_of(pCam, type, index);
    if (!p) return 0;
    *pval = p->val;
    *pflag = p->flag;
    return 1;
}

BOOL CysSetProperty(void *pCam, int type, int index, int val, int flag)
{
    Prop *p = prop_of(pCam, type, index);
    if (!p || val < p->min || val > p->max || (flag != 1 && flag != 2)) return 0;
    p->val = val;
    p->flag = flag;
    return 1;
}

BOOL CysOpenDevice(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    if (!c->open) {
        int fd = lock_file(c);
        if (fd >= 0 && flock(fd, LOCK_EX | LOCK_NB) == 0) {
            c->lockfd = fd;
            c->open = 1;
        } else if (fd >= 0) {
            close(fd);
        }
    }
    BOOL ok = c->open;
    pthread_mutex_unlock(&c->mu);
    return ok;
}

BOOL CysConfigDevice(void *pCam)
{
    return cam_of(pCam) != NULL;
}

void CysCloseDevice(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return;
    stop_streaming(c);
    pthread_mutex_lock(&c->mu);
    if (c->open) {
        close(c->lockfd);
        c->lockfd = -1;
        c->open = 0;
    }
    pthread_mutex_unlock(&c->mu);
}

/* 1 while the camera is open in this process or in another one. */
int CysGetOpenStatus(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    int open = c->open;
    pthread_mutex_unlock(&c->mu);
    if (open) return 1;
    int fd = lock_file(c);
    if (fd < 0) return 0;
    open = flock(fd, LOCK_EX | LOCK_NB) != 0 && errno == EWOULDBLOCK;
    close(fd);
    return open;
}

BOOL CysStartStreaming(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    BOOL ok = start_streaming_locked(c);
    pthread_mutex_unlock(&c->mu);
    return ok;
}

BOOL CysStopStreaming(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    stop_streaming(c);
    return 1;
}

int CysGetVideoStatus(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    int status = c->status;
    pthread_mutex_unlock(&c->mu);
    return status;
}

/* The rate over the last `interval` frames delivered while enable was true; 0 when stopped. */
double CysCaculateFrameRate(void *pCam, BOOL enable, int interval)
{
    Camera *c = cam_of(pCam);
    double rate = 0;
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    if (!enable || !c->fpsEnabled) c->fpsCount = 0;
    c->fpsEnabled = enable;
    int n = c->fpsCount < interval ? c->fpsCount : interval;
    if (n > FPS_RING) n = FPS_RING;
    if (enable && c->status != 0 && n >= 2) {
        double last = c->fpsStamps[(c->fpsCount - 1) % FPS_RING];
        double first = c->fpsStamps[(c->fpsCount - n) % FPS_RING];
        if (last > first) rate = (n - 1) / (last - first);
    }
    pthread_mutex_unlock(&c->mu);
    return rate;
}

/* A still of the still pin's size, delivered on the calling thread before it returns. */
BOOL CysTrigStill(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    BOOL can = c->status != 0 && c->hasStill;
    pthread_mutex_unlock(&c->mu);
    if (can) deliver_still(c, 1);
    return can;
}

BOOL CysRegisterStreamingCallback(void *pCam, StreamingCB callback)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    c->onFrame = callback;
    pthread_mutex_unlock(&c->mu);
    return 1;
}

BOOL CysRegisterStillCallback(void *pCam, StillCB callback)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    c->onStill = callback;
    pthread_mutex_unlock(&c->mu);
    return 1;
}

BOOL CysStartRecording(void *pCam, const wchar16 *wszRecordFilePath)
{
    Camera *c = cam_of(pCam);
    BOOL ok = 0;
    if (!c) return 0;
    char *path = to_utf8(wszRecordFilePath);
    pthread_mutex_lock(&c->mu);
    if (c->open && !c->avi && (c->avi = fopen(path, "wb"))) {
        c->aviWidth = PREVIEW_TYPES[c->preview].width;
        c->aviHeight = PREVIEW_TYPES[c->preview].height;
        c->aviFrames = 0;
        write_avi_header(c->avi, c->aviWidth, c->aviHeight, 0, 0);
        ok = start_streaming_locked(c);
        if (ok) c->status = 3;
        else { fclose(c->avi); c->avi = NULL; }
    }
    pthread_mutex_unlock(&c->mu);
    free(path);
    return ok;
}

BOOL CysStopRecording(void *pCam)
{
    Camera *c = cam_of(pCam);
    if (!c) return 0;
    pthread_mutex_lock(&c->mu);
    int recording = c->avi != NULL;
    pthread_mutex_unlock(&c->mu);
    if (recording) stop_streaming(c);
    return recording;
}

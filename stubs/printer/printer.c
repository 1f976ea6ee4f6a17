/*
 * Stand-in for the printer side of 004_RFIDCalibration and 005_LannoVel, which is not on this
 * machine: Windows' print spooler (winspool.drv), its USB device list (setupapi.dll), the raw
 * device file calls (kernel32.dll CreateFile/WriteFile/CloseHandle), the printer maker's native
 * SDK (LannoVel.dll, behind ZMPCL and PrinterInterop) and the USB label printer behind them.
 * Mono's dllmap (the .config beside each assembly, printer.dllmap) points those names here.
 * It exports only the functions PrinterClass, UsbPrinterClass, ZMPCL's callers and PrinterInterop
 * call.
 *
 * It shows one printer: name PRINTER_NAME on port PRINTER_PORT with the USB device path
 * PRINTER_DEVPATH. Every byte sent to it (through the device path or a spooler job) is written
 * unchanged to a file job-NNNN.prn, one per job, in the folder named by the environment variable
 * PRINTER_STANDIN_DIR (default /tmp/printer-standin), so a run or a test reads what was printed.
 * Its state is the file printer.state in that folder (key=value lines; a missing key takes the
 * default in `defaults` below); the status and state queries answer from it, and the few
 * settings commands 004 sends (<F253:out,cur>, <F31:out,cur>, <F32:ch>, <B5:hex>) and SetPrinter
 * change it. The detector readings it answers are a fixed sensor profile placed by that state.
 *
 * It also answers the shell's SHGetFolderPath (shfolder.dll) for the desktop folder: see its end.
 */
#include <ctype.h>
#include <dirent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define EXPORT __attribute__((visibility("default")))

#define PRINTER_NAME "USB_Label_Printer"
#define PRINTER_PORT "USB001"
#define PRINTER_DRIVER "Generic / Text Only"
#define PRINTER_DEVPATH "\\\\?\\usb#vid_0000&pid_0000#standin0001#{28d78fad-5a12-11d1-ae5b-0000f803a8c2}"

/* Replies of the SDK's state queries: "ZMSDK " then the fields, each ended by "rn\r\n". */
#define REPLY_HEAD "ZMSDK "
#define REPLY_SEP "rn\r\n"

static const char *defaults[][2] = {
    {"online", "1"},        /* 0: no printer on USB, the queries fail and nothing can be sent */
    {"status", "0"},        /* ZM_ErrorReportEx: 0 ready, other values the printer's error codes */
    {"firmware", "V12.35"}, /* state type 1: firmware text (ending in RFID: RFID firmware) */
    {"model", "UHF-1"},     /* state type 1: model */
    {"table", "203"},       /* state type 1: number of the default code table */
    {"switch1", "1"},       /* state type 2: the reader's two switches (1 on) */
    {"switch2", "0"},
    {"current", "12"},      /* state type 5: current and output level, channels 0 and 1 */
    {"out", "5"},
    {"current2", "10"},     /* state type 5: current and output level, channel 2 */
    {"out2", "4"},
    {"channel", "0"},       /* state type 5: channel 0-2 */
    {"layer", "0"},         /* state type 5 on RFID firmware: table layer 0-3 */
    {"tabletype", "0"},     /* state type 7: table type 0-3 */
    {"tablesize", "0"},     /* state type 7: size the fixed table was defined with, 0 none */
    {"redline", "20"},      /* centre code value of the light-sensitive area (<B5:hex>) */
    {"azimuth", "130"},     /* detector reference level */
    {"records", "0"},       /* stored encoding records, cleared by <F253:..>/<F31:..> */
    {"orientation", "1"},   /* DEVMODE: 1 portrait, 2 landscape */
    {"dpi", "203"},
    {"speed", "4"},         /* driver settings, in the driver-private bytes of the DEVMODE */
    {"darkness", "10"},
    {"gap", "1"},           /* 1 labels with gaps, 0 continuous paper */
    {"usbdata", ""},        /* a reply waiting on the USB line (ZM_GetData_USB), read once */
    {"uhftag", ""},         /* data of the UHF tag in the printer, hex */
    {"hftag", ""},          /* data of the HF tag in the printer, hex */
    {"hftype", "0"},
};

#define NKEYS (sizeof(defaults) / sizeof(defaults[0]))
#define VALLEN 256

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char values[NKEYS][VALLEN];

/* ---------------------------------------------------------------- folder, state, jobs */

static const char *out_dir(void)
{
    const char *d = getenv("PRINTER_STANDIN_DIR");
    if (d == NULL || *d == '\0')
        d = "/tmp/printer-standin";
    mkdir(d, 0777);
    return d;
}

static int key_index(const char *key)
{
    for (size_t i = 0; i < NKEYS; i++)
        if (strcmp(defaults[i][0], key) == 0)
            return (int)i;
    return -1;
}

/* Reads printer.state over the defaults. Called with the lock held. */
static void load_state(void)
{
    char path[1024], line[VALLEN + 64];
    for (size_t i = 0; i < NKEYS; i++)
        snprintf(values[i], VALLEN, "%s", defaults[i][1]);
    snprintf(path, sizeof path, "%s/printer.state", out_dir());
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return;
    while (fgets(line, sizeof line, f) != NULL) {
        line[strcspn(line, "\r\n")] = '\0';
        char *eq = strchr(line, '=');
        if (eq == NULL)
            continue;
        *eq = '\0';
        int k = key_index(line);
        if (k >= 0)
            snprintf(values[k], VALLEN, "%s", eq + 1);
    }
    fclose(f);
}

static void save_state(void)
{
    char path[1024];
    snprintf(path, sizeof path, "%s/printer.state", out_dir());
    FILE *f = fopen(path, "w");
    if (f == NULL)
        return;
    for (size_t i = 0; i < NKEYS; i++)
        fprintf(f, "%s=%s\n", defaults[i][0], values[i]);
    fclose(f);
}

static const char *get(const char *key)
{
    return values[key_index(key)];
}

static int geti(const char *key)
{
    return atoi(get(key));
}

static void set(const char *key, const char *value)
{
    snprintf(values[key_index(key)], VALLEN, "%s", value);
}

static void seti(const char *key, int value)
{
    char v[32];
    snprintf(v, sizeof v, "%d", value);
    set(key, v);
}

static int online(void)
{
    return geti("online") != 0;
}

typedef struct {
    int used;
    int isprinter; /* a spooler handle (OpenPrinter) rather than a device file (CreateFile) */
    FILE *job;
    char jobpath[1024];
} handle_t;

static handle_t handles[32];

static handle_t *new_handle(int isprinter)
{
    for (size_t i = 0; i < sizeof handles / sizeof handles[0]; i++) {
        if (!handles[i].used) {
            memset(&handles[i], 0, sizeof handles[i]);
            handles[i].used = 1;
            handles[i].isprinter = isprinter;
            return &handles[i];
        }
    }
    return NULL;
}

static handle_t *find_handle(void *h)
{
    for (size_t i = 0; i < sizeof handles / sizeof handles[0]; i++)
        if (h == (void *)&handles[i] && handles[i].used)
            return &handles[i];
    return NULL;
}

/* Opens the next job-NNNN.prn in the folder. */
static int open_job(handle_t *h)
{
    const char *dir = out_dir();
    int last = 0;
    DIR *d = opendir(dir);
    if (d != NULL) {
        struct dirent *e;
        while ((e = readdir(d)) != NULL) {
            int n;
            if (sscanf(e->d_name, "job-%d.prn", &n) == 1 && n > last)
                last = n;
        }
        closedir(d);
    }
    snprintf(h->jobpath, sizeof h->jobpath, "%s/job-%04d.prn", dir, last + 1);
    h->job = fopen(h->jobpath, "wb");
    return h->job != NULL;
}

/* The settings commands the calibration tool sends change the state the queries answer from. */
static void apply_commands(const char *data, size_t n)
{
    char *text = malloc(n + 1);
    if (text == NULL)
        return;
    memcpy(text, data, n);
    text[n] = '\0';
    load_state();
    for (const char *p = text; (p = strchr(p, '<')) != NULL; p++) {
        int a, b;
        unsigned int x;
        if (sscanf(p, "<F253:%d,%d>", &a, &b) == 2) {
            seti("out", a);
            seti("current", b);
            seti("records", 0);
        } else if (sscanf(p, "<F31:%d,%d>", &a, &b) == 2) {
            seti("out2", a);
            seti("current2", b);
            seti("records", 0);
        } else if (sscanf(p, "<F32:%d>", &a) == 1) {
            seti("channel", a);
        } else if (sscanf(p, "<B5:%x>", &x) == 1) {
            seti("redline", (int)x);
        }
    }
    save_state();
    free(text);
}

static void close_job(handle_t *h)
{
    if (h->job == NULL)
        return;
    fclose(h->job);
    h->job = NULL;
    FILE *f = fopen(h->jobpath, "rb");
    if (f == NULL)
        return;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(n > 0 ? (size_t)n : 1);
    if (data != NULL && fread(data, 1, (size_t)n, f) == (size_t)n)
        apply_commands(data, (size_t)n);
    free(data);
    fclose(f);
}

static int write_job(handle_t *h, const void *data, uint32_t n)
{
    if (h->job == NULL)
        return 0;
    if (fwrite(data, 1, n, h->job) != n)
        return 0;
    fflush(h->job);
    return 1;
}

/* ---------------------------------------------------------------- setupapi.dll */

typedef struct {
    uint32_t cbSize;
    unsigned char InterfaceClassGuid[16];
    uint32_t Flags;
    void *Reserved;
} SP_DEVICE_INTERFACE_DATA;

static int devinfo_set;

EXPORT void *SetupDiGetClassDevs(const void *guid, uint32_t enumerator, void *hwnd, uint32_t flags)
{
    (void)guid; (void)enumerator; (void)hwnd; (void)flags;
    return &devinfo_set;
}

EXPORT int SetupDiEnumDeviceInterfaces(void *set, void *devinfo, const void *guid, uint32_t index,
                                       SP_DEVICE_INTERFACE_DATA *data)
{
    (void)devinfo;
    int present;
    pthread_mutex_lock(&lock);
    load_state();
    present = online();
    pthread_mutex_unlock(&lock);
    if (set != &devinfo_set || index != 0 || !present)
        return 0;
    memcpy(data->InterfaceClassGuid, guid, 16);
    data->Flags = 1;
    data->Reserved = NULL;
    return 1;
}

/* The detail is the fixed cbSize (4 bytes) followed by the device path. */
EXPORT int SetupDiGetDeviceInterfaceDetail(void *set, SP_DEVICE_INTERFACE_DATA *data, void *detail,
                                           int size, int *required, void *devinfo)
{
    (void)data; (void)devinfo;
    int needed = 4 + (int)strlen(PRINTER_DEVPATH) + 1;
    if (set != &devinfo_set)
        return 0;
    if (required != NULL)
        *required = needed;
    if (detail == NULL || size < needed)
        return 0;
    memcpy((char *)detail + 4, PRINTER_DEVPATH, strlen(PRINTER_DEVPATH) + 1);
    return 1;
}

EXPORT int SetupDiDestroyDeviceInfoList(void *set)
{
    return set == &devinfo_set;
}

/* ---------------------------------------------------------------- kernel32.dll */

#define INVALID_HANDLE ((void *)(intptr_t)-1)

EXPORT void *CreateFile(const char *name, uint32_t access, uint32_t share, void *security,
                        uint32_t disposition, uint32_t flags, void *templ)
{
    (void)access; (void)share; (void)security; (void)disposition; (void)flags; (void)templ;
    void *result = INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    load_state();
    if (name != NULL && strcasecmp(name, PRINTER_DEVPATH) == 0 && online()) {
        handle_t *h = new_handle(0);
        if (h != NULL && open_job(h))
            result = h;
        else if (h != NULL)
            h->used = 0;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

EXPORT int WriteFile(void *file, const void *buffer, uint32_t n, uint32_t *written, void *overlapped)
{
    (void)overlapped;
    int ok = 0;
    pthread_mutex_lock(&lock);
    handle_t *h = find_handle(file);
    if (h != NULL && !h->isprinter)
        ok = write_job(h, buffer, n);
    pthread_mutex_unlock(&lock);
    if (written != NULL)
        *written = ok ? n : 0;
    return ok;
}

EXPORT int CloseHandle(void *file)
{
    pthread_mutex_lock(&lock);
    handle_t *h = find_handle(file);
    if (h != NULL && !h->isprinter) {
        close_job(h);
        h->used = 0;
    }
    pthread_mutex_unlock(&lock);
    return h != NULL;
}

/* ---------------------------------------------------------------- winspool.drv */

typedef struct {
    char dmDeviceName[32];
    uint16_t dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    uint32_t dmFields;
    int16_t dmOrientation, dmPaperSize, dmPaperLength, dmPaperWidth, dmScale, dmCopies,
        dmDefaultSource, dmPrintQuality;
    int16_t dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    uint16_t dmLogPixels;
    uint32_t dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency,
        dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2,
        dmPanningWidth, dmPanningHeight;
} DEVMODEA;

/* Driver-private bytes after the public DEVMODE: speed + 26 at the first, darkness + 3 at the
 * fifth, as the generic label driver keeps them. */
#define DRIVER_EXTRA 8
#define DEVMODE_SIZE (sizeof(DEVMODEA) + DRIVER_EXTRA)

#define DM_ORIENTATION 0x1
#define DM_DEFAULTSOURCE 0x200
#define DM_PRINTQUALITY 0x400
#define DM_COLOR 0x800
#define DM_OUT_BUFFER 2
#define DM_IN_BUFFER 8
#define DMBIN_AUTO 7
#define DMBIN_CONTINUOUS 281 /* no gaps: the driver's continuous-paper source */
#define DMCOLOR_MONOCHROME 1
#define PRINTER_ATTRIBUTE_LOCAL 0x40
#define PRINTER_ATTRIBUTE_WORK_OFFLINE 0x400

/* Called with the lock held and the state loaded. */
static void fill_devmode(unsigned char *buf)
{
    DEVMODEA *dm = (DEVMODEA *)buf;
    memset(buf, 0, DEVMODE_SIZE);
    snprintf(dm->dmDeviceName, sizeof dm->dmDeviceName, "%s", PRINTER_NAME);
    dm->dmSpecVersion = 0x401;
    dm->dmSize = sizeof(DEVMODEA);
    dm->dmDriverExtra = DRIVER_EXTRA;
    dm->dmFields = DM_ORIENTATION | DM_DEFAULTSOURCE | DM_PRINTQUALITY | DM_COLOR;
    dm->dmOrientation = (int16_t)geti("orientation");
    dm->dmCopies = 1;
    dm->dmDefaultSource = geti("gap") ? DMBIN_AUTO : DMBIN_CONTINUOUS;
    dm->dmPrintQuality = (int16_t)geti("dpi");
    dm->dmYResolution = (int16_t)geti("dpi");
    dm->dmColor = DMCOLOR_MONOCHROME;
    buf[sizeof(DEVMODEA)] = (unsigned char)(geti("speed") + 26);
    buf[sizeof(DEVMODEA) + 4] = (unsigned char)(geti("darkness") + 3);
}

/* Keeps what a DEVMODE given back to the printer sets. Called with the lock held. */
static void take_devmode(const DEVMODEA *dm)
{
    if (dm->dmFields & DM_ORIENTATION)
        seti("orientation", dm->dmOrientation);
    if ((dm->dmFields & DM_PRINTQUALITY) && dm->dmPrintQuality > 0)
        seti("dpi", dm->dmPrintQuality);
    if (dm->dmFields & DM_DEFAULTSOURCE)
        seti("gap", dm->dmDefaultSource != DMBIN_CONTINUOUS);
    if (dm->dmDriverExtra >= DRIVER_EXTRA) {
        const unsigned char *extra = (const unsigned char *)dm + dm->dmSize;
        seti("speed", extra[0] - 26);
        seti("darkness", extra[4] - 3);
    }
    save_state();
}

typedef struct {
    char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

typedef struct {
    void *pDevMode;
} PRINTER_INFO_9;

typedef struct {
    char *pDocName, *pOutputFile, *pDatatype;
} DOC_INFO_1;

static char *put_string(char **at, const char *s)
{
    char *start = *at;
    size_t n = strlen(s) + 1;
    memcpy(start, s, n);
    *at += n;
    return start;
}

/* One local printer at level 2: the entry, its DEVMODE, then its strings. */
EXPORT int EnumPrinters(uint32_t flags, const char *name, uint32_t level, unsigned char *buf,
                        uint32_t size, uint32_t *needed, uint32_t *returned)
{
    (void)flags; (void)name;
    uint32_t need = sizeof(PRINTER_INFO_2) + DEVMODE_SIZE + sizeof(PRINTER_NAME) +
                    sizeof(PRINTER_PORT) + sizeof(PRINTER_DRIVER) + sizeof("winprint") + sizeof("RAW");
    *returned = 0;
    if (level != 2)
        return 0;
    *needed = need;
    if (buf == NULL || size < need)
        return 0;
    pthread_mutex_lock(&lock);
    load_state();
    PRINTER_INFO_2 *pi = (PRINTER_INFO_2 *)buf;
    memset(pi, 0, sizeof *pi);
    unsigned char *dm = buf + sizeof(PRINTER_INFO_2);
    fill_devmode(dm);
    char *at = (char *)dm + DEVMODE_SIZE;
    pi->pPrinterName = put_string(&at, PRINTER_NAME);
    pi->pPortName = put_string(&at, PRINTER_PORT);
    pi->pDriverName = put_string(&at, PRINTER_DRIVER);
    pi->pPrintProcessor = put_string(&at, "winprint");
    pi->pDatatype = put_string(&at, "RAW");
    pi->pDevMode = dm;
    pi->Attributes = PRINTER_ATTRIBUTE_LOCAL | (online() ? 0 : PRINTER_ATTRIBUTE_WORK_OFFLINE);
    pi->Priority = 1;
    *returned = 1;
    pthread_mutex_unlock(&lock);
    return 1;
}

EXPORT int OpenPrinter(const char *name, void **printer, void *defaults_)
{
    (void)defaults_;
    handle_t *h = NULL;
    pthread_mutex_lock(&lock);
    if (name != NULL && strcmp(name, PRINTER_NAME) == 0)
        h = new_handle(1);
    pthread_mutex_unlock(&lock);
    *printer = h;
    return h != NULL;
}

EXPORT int ClosePrinter(void *printer)
{
    pthread_mutex_lock(&lock);
    handle_t *h = find_handle(printer);
    if (h != NULL && h->isprinter) {
        close_job(h);
        h->used = 0;
    }
    pthread_mutex_unlock(&lock);
    return h != NULL;
}

/* Mode 0 gives the DEVMODE size; DM_OUT_BUFFER writes the printer's DEVMODE (after taking the
 * input one when DM_IN_BUFFER is set). A prompt (DM_IN_PROMPT) has no dialog here: it is
 * answered as if confirmed unchanged. */
EXPORT int DocumentProperties(void *hwnd, void *printer, const char *device, unsigned char *out,
                              const DEVMODEA *in, uint32_t mode)
{
    (void)hwnd; (void)device;
    int result = 1; /* IDOK */
    pthread_mutex_lock(&lock);
    if (find_handle(printer) == NULL) {
        result = -1;
    } else if (mode == 0) {
        result = (int)DEVMODE_SIZE;
    } else {
        load_state();
        if ((mode & DM_IN_BUFFER) && in != NULL)
            take_devmode(in);
        if ((mode & DM_OUT_BUFFER) && out != NULL)
            fill_devmode(out);
    }
    pthread_mutex_unlock(&lock);
    return result;
}

EXPORT int GetPrinter(void *printer, uint32_t level, unsigned char *buf, uint32_t size,
                      uint32_t *needed)
{
    uint32_t need = sizeof(PRINTER_INFO_9) + DEVMODE_SIZE;
    if (find_handle(printer) == NULL || level != 9) {
        *needed = 0;
        return 0;
    }
    *needed = need;
    if (buf == NULL || size < need)
        return 0;
    pthread_mutex_lock(&lock);
    load_state();
    PRINTER_INFO_9 *pi = (PRINTER_INFO_9 *)buf;
    fill_devmode(buf + sizeof(PRINTER_INFO_9));
    pi->pDevMode = buf + sizeof(PRINTER_INFO_9);
    pthread_mutex_unlock(&lock);
    return 1;
}

EXPORT int SetPrinter(void *printer, uint32_t level, unsigned char *buf, uint32_t command)
{
    (void)command;
    if (find_handle(printer) == NULL || level != 9 || buf == NULL)
        return 0;
    PRINTER_INFO_9 *pi = (PRINTER_INFO_9 *)buf;
    if (pi->pDevMode == NULL)
        return 0;
    pthread_mutex_lock(&lock);
    load_state();
    take_devmode((const DEVMODEA *)pi->pDevMode);
    pthread_mutex_unlock(&lock);
    return 1;
}

#define DC_MAXEXTENT 5
#define MAX_WIDTH_TENTHS_MM 1080   /* 108 mm print width */
#define MAX_LENGTH_TENTHS_MM 10000 /* 1 m label length */

EXPORT int DeviceCapabilities(const char *device, const char *port, uint16_t capability, void *out,
                              const void *devmode)
{
    (void)port; (void)out; (void)devmode;
    if (device == NULL || strcmp(device, PRINTER_NAME) != 0)
        return -1;
    if (capability == DC_MAXEXTENT)
        return (MAX_LENGTH_TENTHS_MM << 16) | MAX_WIDTH_TENTHS_MM;
    return -1;
}

EXPORT uint32_t StartDocPrinter(void *printer, uint32_t level, const DOC_INFO_1 *info)
{
    (void)level; (void)info;
    uint32_t job = 0;
    pthread_mutex_lock(&lock);
    load_state();
    handle_t *h = find_handle(printer);
    if (h != NULL && h->isprinter && h->job == NULL && online() && open_job(h))
        job = (uint32_t)(h - handles) + 1;
    pthread_mutex_unlock(&lock);
    return job;
}

EXPORT int StartPagePrinter(void *printer)
{
    handle_t *h = find_handle(printer);
    return h != NULL && h->job != NULL;
}

EXPORT int WritePrinter(void *printer, const void *buffer, uint32_t n, uint32_t *written)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    handle_t *h = find_handle(printer);
    if (h != NULL && h->isprinter)
        ok = write_job(h, buffer, n);
    pthread_mutex_unlock(&lock);
    if (written != NULL)
        *written = ok ? n : 0;
    return ok;
}

EXPORT int EndPagePrinter(void *printer)
{
    handle_t *h = find_handle(printer);
    return h != NULL && h->job != NULL;
}

EXPORT int EndDocPrinter(void *printer)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    handle_t *h = find_handle(printer);
    if (h != NULL && h->job != NULL) {
        close_job(h);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* ---------------------------------------------------------------- the printer maker's SDK */

#define SDK_OK 0
#define SDK_NO_PRINTER -1
#define SDK_BAD_QUERY -2
#define SDK_TIMEOUT -6
#define SDK_NO_NETWORK -1

static int port_open;

/* OpenPort's callers go on when it returns 0. */
EXPORT int OpenPort(int code)
{
    (void)code;
    port_open = 1;
    return 0;
}

EXPORT int ClosePort(void)
{
    port_open = 0;
    return 1;
}

EXPORT int ZM_ErrorReportEx(int wport, int rport, int baudrate, int handshake, int timeout)
{
    (void)wport; (void)rport; (void)baudrate; (void)handshake; (void)timeout;
    int status;
    pthread_mutex_lock(&lock);
    load_state();
    status = online() ? geti("status") : SDK_NO_PRINTER;
    pthread_mutex_unlock(&lock);
    return status;
}

/* Copies a state value into the caller's buffer (at most max characters), empty gives timeout. */
static int answer_value(const char *key, char *buf, size_t max, int once)
{
    int result;
    pthread_mutex_lock(&lock);
    load_state();
    const char *v = get(key);
    if (!online()) {
        result = SDK_NO_PRINTER;
    } else if (*v == '\0') {
        result = SDK_TIMEOUT;
    } else {
        snprintf(buf, max + 1, "%s", v);
        result = SDK_OK;
        if (once) {
            set(key, "");
            save_state();
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

/* The callers' buffers are new StringBuilder() (16 characters) for these two. */
EXPORT int ZM_GetData_USB(char *buf, int timeout)
{
    (void)timeout;
    return answer_value("usbdata", buf, 15, 1);
}

EXPORT int ZM_HF_GetTagInfoEx(int datablock, int port, int power, int feed, int first, int num,
                              int panel, char *buf, int timeout)
{
    (void)datablock; (void)port; (void)power; (void)feed; (void)first; (void)num; (void)panel;
    (void)timeout;
    return answer_value("hftag", buf, 15, 0);
}

/* The caller's buffer holds 512 characters. */
EXPORT int ZM_ReadRFTagDataUSB(int port, int datablock, int power, int feed, char *buf, int timeout)
{
    (void)port; (void)datablock; (void)power; (void)feed; (void)timeout;
    return answer_value("uhftag", buf, 511, 0);
}

EXPORT int ZM_HF_SetType(int type)
{
    pthread_mutex_lock(&lock);
    load_state();
    seti("hftype", type);
    save_state();
    pthread_mutex_unlock(&lock);
    return 1;
}

EXPORT int ZM_HF_RfidFormat(int format, int type, int errtimes, int power)
{
    (void)format; (void)errtimes; (void)power;
    return ZM_HF_SetType(type);
}

/* The Han Xin symbol encoder of the SDK is not part of this stand-in: no symbol is made. */
EXPORT int ZM_2DMAKE_HANXIN(int x, int y, int w, int v, int o, int r, int m, int g, int s,
                            const char *content, char *buf)
{
    (void)x; (void)y; (void)w; (void)v; (void)o; (void)r; (void)m; (void)g; (void)s; (void)content;
    if (buf != NULL)
        buf[0] = '\0';
    return 0;
}

/* The printer is on USB only: no network printer answers. */
EXPORT int ZM_NetConnect(const char *ip, int port)
{
    (void)ip; (void)port;
    return SDK_NO_NETWORK;
}

EXPORT int ZM_NetCloseConnect(void)
{
    return 0;
}

EXPORT int ZM_NetSendData(char *data, int length)
{
    (void)data; (void)length;
    return SDK_NO_NETWORK;
}

EXPORT int ZM_GetPrinterStateNet(const char *ip, int port, const char *serverip, int serverport,
                                 char *buf, int timeout)
{
    (void)ip; (void)port; (void)serverip; (void)serverport; (void)buf; (void)timeout;
    return SDK_NO_NETWORK;
}

EXPORT int ZM_HF_GetTagInfo_Net(const char *ip, int port, const char *serverip, int serverport,
                                char *buf, int timeout)
{
    (void)ip; (void)port; (void)serverip; (void)serverport; (void)buf; (void)timeout;
    return SDK_NO_NETWORK;
}

EXPORT int ZM_UHF_GetTagInfo_Net(const char *ip, int port, const char *serverip, int serverport,
                                 int datablock, int power, int feed, char *buf, int timeout)
{
    (void)ip; (void)port; (void)serverip; (void)serverport; (void)datablock; (void)power;
    (void)feed; (void)buf; (void)timeout;
    return SDK_NO_NETWORK;
}

/* Appends one reply field and its separator. */
static char *field(char *at, const char *value)
{
    at += sprintf(at, "%s%s", value, REPLY_SEP);
    return at;
}

static char *fieldi(char *at, int value)
{
    char v[32];
    snprintf(v, sizeof v, "%d", value);
    return field(at, v);
}

static int is_rfid_firmware(void)
{
    const char *fw = get("firmware");
    size_t n = strlen(fw);
    return n >= 4 && strcmp(fw + n - 4, "RFID") == 0;
}

/* UHF/RFID unit state. Type 1: type, firmware, model, table number. Type 2: the reader's two
 * switches. Type 5: type, current, 0, 0, out, channel-2 out, channel-2 current, channel (RFID
 * firmware: type, layer). Type 7: type, table type, size the table was defined with. */
EXPORT int ZM_GetUHFRfidState(int port, int type, char *buf, int timeout)
{
    (void)port; (void)timeout;
    int result = SDK_OK;
    pthread_mutex_lock(&lock);
    load_state();
    char *at = buf + sprintf(buf, "%s", REPLY_HEAD);
    if (!online()) {
        result = SDK_NO_PRINTER;
    } else if (type == 1) {
        at = fieldi(at, type);
        at = field(at, get("firmware"));
        at = field(at, get("model"));
        at = field(at, get("table"));
    } else if (type == 2) {
        at = field(at, get("switch1"));
        at = field(at, get("switch2"));
    } else if (type == 5 && is_rfid_firmware()) {
        at = fieldi(at, type);
        at = field(at, get("layer"));
    } else if (type == 5) {
        at = fieldi(at, type);
        at = field(at, get("current"));
        at = fieldi(at, 0);
        at = fieldi(at, 0);
        at = field(at, get("out"));
        at = field(at, get("out2"));
        at = field(at, get("current2"));
        at = field(at, get("channel"));
    } else if (type == 7) {
        at = fieldi(at, type);
        at = field(at, get("tabletype"));
        at = field(at, get("tablesize"));
    } else {
        result = SDK_BAD_QUERY;
    }
    if (result != SDK_OK)
        buf[0] = '\0';
    pthread_mutex_unlock(&lock);
    return result;
}

#define AD_SAMPLES 240
#define AD_BASE 100
#define AD_PEAK 160
#define RSSI_POINTS 40
#define RSSI_RUN 4

/* Detector curve: the query type, graph= and the samples, each followed by "array"; then end= and
 * Azimuth=. The sensor profile rises from AD_BASE to AD_PEAK at the middle of the sweep. */
EXPORT int ZM_Get_DectAD(int port, int type, char *buf, int timeout)
{
    (void)port; (void)timeout;
    pthread_mutex_lock(&lock);
    load_state();
    if (!online()) {
        buf[0] = '\0';
        pthread_mutex_unlock(&lock);
        return SDK_NO_PRINTER;
    }
    char *at = buf + sprintf(buf, "%s%d graph=", REPLY_HEAD, type);
    for (int i = 0; i < AD_SAMPLES; i++) {
        int d = abs(i - AD_SAMPLES / 2);
        int v = d >= AD_SAMPLES / 3 ? AD_BASE : AD_PEAK - (AD_PEAK - AD_BASE) * d / (AD_SAMPLES / 3);
        at += sprintf(at, "%darray", v);
    }
    at = field(at, "");
    at += sprintf(at, "end=%dAzimuth=%d%s", AD_SAMPLES, geti("azimuth"), REPLY_SEP);
    pthread_mutex_unlock(&lock);
    return SDK_OK;
}

/* Light-sensitive area: the query type, graph= and one reading (0-255) per code value, then the
 * centre code value and Azimuth=. A run of RSSI_RUN lit readings sits at the centre (redline). */
EXPORT int ZM_Get_UHF_RSSI(int port, int type, char *buf, int timeout)
{
    (void)port; (void)timeout;
    pthread_mutex_lock(&lock);
    load_state();
    if (!online()) {
        buf[0] = '\0';
        pthread_mutex_unlock(&lock);
        return SDK_NO_PRINTER;
    }
    int centre = geti("redline");
    int first = centre - 2 - RSSI_RUN / 2;
    char *at = buf + sprintf(buf, "%s%d graph=", REPLY_HEAD, type);
    for (int k = 0; k < RSSI_POINTS; k++) {
        int v = 0;
        if (k >= first && k < first + RSSI_RUN)
            v = (k == first || k == first + RSSI_RUN - 1) ? 1 : 200;
        at = fieldi(at, v);
    }
    at += sprintf(at, "%dAzimuth=%d%s", centre, geti("azimuth"), REPLY_SEP);
    pthread_mutex_unlock(&lock);
    return SDK_OK;
}

/* Inlay state: the number of stored encoding records. */
EXPORT int ZM_Get_DectInlay(int port, int type, char *buf, int timeout)
{
    (void)port; (void)type; (void)timeout;
    int result;
    pthread_mutex_lock(&lock);
    load_state();
    if (online()) {
        sprintf(buf, "%s", get("records"));
        result = SDK_OK;
    } else {
        buf[0] = '\0';
        result = SDK_NO_PRINTER;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

/*
 * Stand-in for the Windows shell's SHGetFolderPath (shfolder.dll, mapped here by the same dllmap
 * lines), which mainForm.GetAllUsersDesktopFolderPath asks for the all-users desktop (CSIDL 0x19)
 * so that AutoRun finds or writes the program's shortcut. This machine has one desktop folder, the
 * user's, as XDG names it and Mono's Environment.GetFolderPath reads it: $XDG_DESKTOP_DIR, else
 * XDG_DESKTOP_DIR in $XDG_CONFIG_HOME/user-dirs.dirs ($HOME/.config), else $HOME/Desktop. The
 * desktop CSIDLs answer that folder, made if missing as a Windows profile always has its desktop;
 * other folders are not here (E_FAIL, empty path).
 */
#define SF_PATH 260 /* MAX_PATH, the callers' buffer */

EXPORT int SHGetFolderPath(void *hwnd, int folder, void *token, uint32_t flags, char *path)
{
    (void)hwnd; (void)token; (void)flags;
    const char *home = getenv("HOME"), *config = getenv("XDG_CONFIG_HOME"), *dir = getenv("XDG_DESKTOP_DIR");
    char file[SF_PATH * 4], line[SF_PATH * 4], *value;
    FILE *f;
    path[0] = '\0';
    if ((folder != 0x00 && folder != 0x10 && folder != 0x19) || home == NULL)
        return (int)0x80004005;
    snprintf(path, SF_PATH, "%s/Desktop", home);
    if (dir != NULL && *dir) {
        snprintf(path, SF_PATH, "%s", dir);
    } else {
        if (config != NULL && *config)
            snprintf(file, sizeof file, "%s/user-dirs.dirs", config);
        else
            snprintf(file, sizeof file, "%s/.config/user-dirs.dirs", home);
        if ((f = fopen(file, "r")) != NULL) {
            while (fgets(line, sizeof line, f) != NULL) {
                if (strncmp(line, "XDG_DESKTOP_DIR=", 16) != 0)
                    continue;
                value = line + 16 + (line[16] == '"');
                value[strcspn(value, "\"\r\n")] = '\0';
                if (strncmp(value, "$HOME/", 6) == 0)
                    snprintf(path, SF_PATH, "%s/%s", home, value + 6);
                else if (value[0] == '/')
                    snprintf(path, SF_PATH, "%s", value);
                else
                    snprintf(path, SF_PATH, "%s/%s", home, value);
                break;
            }
            fclose(f);
        }
    }
    mkdir(path, 0755);
    return 0;
}

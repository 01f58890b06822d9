/*
 * STAND-IN for the Windows print spooler (winspool.drv) and the one KERNEL32.dll call (ZeroMemory) that
 * 002's PDFConverter/Printers.cs makes, for machines that have no Windows spooler. Mono loads this library
 * in place of winspool.drv and KERNEL32.dll through the <dllmap> entries of EvmeLia.Utility.Net.dll.config
 * and Microsoft.Office.Interop.dll.config (the Office stand-in, stubs/Office/Print.cs, asks it for the
 * default printer's port).
 *
 * What it keeps, in this process only (a small static table, nothing on disk): the printers added with
 * AddPrinter (name and port), the default printer's name, and the open printer handles. No printer exists
 * and none is the default when the process starts. Failures return 0/FALSE and set the Win32 error code in
 * errno, which is what Mono's Marshal.GetLastWin32Error reads for SetLastError=true imports.
 *
 * Strings are char* (Mono marshals CharSet.Auto and CharSet.Ansi as UTF-8 char* on Linux).
 *
 * Built with the machine's gcc by the Office stand-in's csproj (stubs/Office), which copies libwinspool.so to
 * the output: gcc -shared -fPIC -O2 -o libwinspool.so winspool.c -lpthread
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>

#define ERROR_FILE_NOT_FOUND          2
#define ERROR_INVALID_HANDLE          6
#define ERROR_NOT_ENOUGH_MEMORY       8
#define ERROR_INVALID_PARAMETER      87
#define ERROR_INSUFFICIENT_BUFFER   122
#define ERROR_INVALID_LEVEL         124
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_PRINTER_ALREADY_EXISTS 1802

#define MAX_PRINTERS 16
#define MAX_HANDLES  64
#define MAX_TEXT    260

typedef int BOOL;

/* Same field order as Printers.cs PRINTER_INFO_2 (and winspool.h). */
typedef struct {
    char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

/* Same field order as Print.cs PRINTER_INFO_5 (and winspool.h). */
typedef struct {
    char *pPrinterName, *pPortName;
    uint32_t Attributes, DeviceNotSelectedTimeout, TransmissionRetryTimeout;
} PRINTER_INFO_5;

static struct { char name[MAX_TEXT], port[MAX_TEXT]; } printers[MAX_PRINTERS];
static int printer_count;
static int default_printer = -1;           /* index in printers, -1: none */
static int handles[MAX_HANDLES];           /* handle h (1..MAX_HANDLES) -> printer index + 1, 0: free */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Windows printer names are blind to case. */
static int find_printer(const char *name)
{
    for (int i = 0; name && i < printer_count; i++)
        if (strcasecmp(printers[i].name, name) == 0)
            return i;
    return -1;
}

static int open_handle(int printer)
{
    for (int h = 0; h < MAX_HANDLES; h++)
        if (!handles[h]) { handles[h] = printer + 1; return h + 1; }
    return 0;
}

/* The printer of handle h, or -1. Handles are small numbers; Printers.cs passes them as int, Print.cs as IntPtr,
 * so only the low 32 bits are read. */
static int handle_printer(intptr_t h)
{
    int32_t n = (int32_t)h;
    return n >= 1 && n <= MAX_HANDLES ? handles[n - 1] - 1 : -1;
}

static BOOL fail(int error) { pthread_mutex_unlock(&lock); errno = error; return 0; }

/* HANDLE AddPrinter(LPTSTR pName, DWORD Level, LPBYTE pPrinter): level 2 only; returns an open handle to the new
 * printer, or 0 with ERROR_PRINTER_ALREADY_EXISTS when a printer of that name is there, as Windows does. */
intptr_t AddPrinter(const char *pName, uint32_t Level, const PRINTER_INFO_2 *pPrinter)
{
    (void)pName; /* the server: "" or NULL is this machine */
    pthread_mutex_lock(&lock);
    if (Level != 2) return fail(ERROR_INVALID_LEVEL);
    if (!pPrinter || !pPrinter->pPrinterName || !*pPrinter->pPrinterName || !pPrinter->pPortName
        || strlen(pPrinter->pPrinterName) >= MAX_TEXT || strlen(pPrinter->pPortName) >= MAX_TEXT)
        return fail(ERROR_INVALID_PARAMETER);
    if (find_printer(pPrinter->pPrinterName) >= 0) return fail(ERROR_PRINTER_ALREADY_EXISTS);
    if (printer_count == MAX_PRINTERS) return fail(ERROR_NOT_ENOUGH_MEMORY);
    int h = open_handle(printer_count);
    if (!h) return fail(ERROR_NOT_ENOUGH_MEMORY);
    strcpy(printers[printer_count].name, pPrinter->pPrinterName);
    strcpy(printers[printer_count].port, pPrinter->pPortName);
    printer_count++;
    pthread_mutex_unlock(&lock);
    return h;
}

/* BOOL SetDefaultPrinter(LPCTSTR pszPrinter). NULL or "": keeps the default there is, else makes the first printer
 * the default (Windows' rule). Returned as 64 bits because Printers.cs declares it `long`. */
int64_t SetDefaultPrinter(const char *pszPrinter)
{
    pthread_mutex_lock(&lock);
    if (!pszPrinter || !*pszPrinter) {
        if (default_printer < 0 && printer_count > 0) default_printer = 0;
    } else {
        int i = find_printer(pszPrinter);
        if (i < 0) return fail(ERROR_INVALID_PRINTER_NAME);
        default_printer = i;
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

/* BOOL GetDefaultPrinter(LPTSTR pszBuffer, LPDWORD pcchBuffer): *pcchBuffer counts characters with the NUL. */
BOOL GetDefaultPrinter(char *pszBuffer, int32_t *pcchBuffer)
{
    pthread_mutex_lock(&lock);
    if (!pcchBuffer) return fail(ERROR_INVALID_PARAMETER);
    if (default_printer < 0) return fail(ERROR_FILE_NOT_FOUND);
    int32_t needed = (int32_t)strlen(printers[default_printer].name) + 1;
    if (!pszBuffer || *pcchBuffer < needed) { *pcchBuffer = needed; return fail(ERROR_INSUFFICIENT_BUFFER); }
    memcpy(pszBuffer, printers[default_printer].name, needed);
    *pcchBuffer = needed;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* BOOL OpenPrinter(LPTSTR pPrinterName, LPHANDLE phPrinter, LPPRINTER_DEFAULTS pDefault) */
BOOL OpenPrinter(const char *pPrinterName, intptr_t *phPrinter, void *pDefault)
{
    (void)pDefault;
    pthread_mutex_lock(&lock);
    if (!phPrinter) return fail(ERROR_INVALID_PARAMETER);
    *phPrinter = 0;
    int i = find_printer(pPrinterName);
    if (i < 0) return fail(ERROR_INVALID_PRINTER_NAME);
    int h = open_handle(i);
    if (!h) return fail(ERROR_NOT_ENOUGH_MEMORY);
    *phPrinter = h;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* BOOL GetPrinter(HANDLE hPrinter, DWORD Level, LPBYTE pPrinter, DWORD cbBuf, LPDWORD pcbNeeded): level 5 only;
 * the PRINTER_INFO_5 is followed by its strings in the same buffer. */
BOOL GetPrinter(intptr_t hPrinter, int32_t Level, unsigned char *pPrinter, int32_t cbBuf, int32_t *pcbNeeded)
{
    pthread_mutex_lock(&lock);
    int i = handle_printer(hPrinter);
    if (i < 0) return fail(ERROR_INVALID_HANDLE);
    if (Level != 5) return fail(ERROR_INVALID_LEVEL);
    size_t name = strlen(printers[i].name) + 1, port = strlen(printers[i].port) + 1;
    int32_t needed = (int32_t)(sizeof(PRINTER_INFO_5) + name + port);
    if (pcbNeeded) *pcbNeeded = needed;
    if (!pPrinter || cbBuf < needed) return fail(ERROR_INSUFFICIENT_BUFFER);
    PRINTER_INFO_5 *info = (PRINTER_INFO_5 *)pPrinter;
    char *text = (char *)(info + 1);
    memcpy(text, printers[i].name, name);
    memcpy(text + name, printers[i].port, port);
    info->pPrinterName = text;
    info->pPortName = text + name;
    info->Attributes = 0x40; /* PRINTER_ATTRIBUTE_LOCAL */
    info->DeviceNotSelectedTimeout = 15000;
    info->TransmissionRetryTimeout = 45000;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* BOOL ClosePrinter(HANDLE hPrinter) */
BOOL ClosePrinter(intptr_t hPrinter)
{
    pthread_mutex_lock(&lock);
    if (handle_printer(hPrinter) < 0) return fail(ERROR_INVALID_HANDLE);
    handles[(int32_t)hPrinter - 1] = 0;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* KERNEL32 ZeroMemory(PVOID Destination, SIZE_T Length). (On Windows it is a macro for RtlZeroMemory; KERNEL32.dll
 * exports no ZeroMemory.) Printers.cs passes the length as int, so only the low 32 bits are read. */
void ZeroMemory(void *Destination, intptr_t Length)
{
    int32_t n = (int32_t)Length;
    if (Destination && n > 0) memset(Destination, 0, (size_t)n);
}

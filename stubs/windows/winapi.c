/*
 * Plain stand-in for the Windows DLLs that TWindows calls (Advapi32, Shell32, Comctl32, kernel32,
 * user32), which do not exist under Mono on Linux. TWindows.dll.config maps those DLL names to this
 * library. Only the entry points TWindows declares:
 *  - an in-process service table for the service control manager calls, with the states of TService's
 *    SERVICE_* constants (no program is really run);
 *  - GetShortPathNameA copying the path;
 *  - SHGetFileInfo giving an icon index by the file's kind, and an image-list handle;
 *  - ImageList_GetIcon drawing a 16x16 libgdiplus bitmap, which is what Mono takes as an HICON, and
 *    DestroyIcon freeing it;
 *  - SendMessage and ReleaseCapture, which have no window system to talk to here and do nothing.
 */
#include <stdint.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define SERVICE_STOPPED 1
#define SERVICE_RUNNING 4
#define MAX_SERVICES 64

typedef struct {
	int dwServiceType, dwCurrentState, dwControlsAccepted, dwWin32ExitCode,
	    dwServiceSpecificExitCode, dwCheckPoint, dwWaitHint;
} SERVICE_STATUS;

typedef struct {
	int used;
	int type;
	int state;
	char name[256];
} SERVICE;

static SERVICE services[MAX_SERVICES];
static int manager;

/* a service handle is its slot number plus one; the manager's handle is the address of 'manager' */
static SERVICE *service_of(void *handle)
{
	intptr_t slot = (intptr_t)handle - 1;
	if (slot < 0 || slot >= MAX_SERVICES || !services[slot].used)
		return 0;
	return &services[slot];
}

static intptr_t find_service(const char *name)
{
	for (int i = 0; i < MAX_SERVICES; i++)
		if (services[i].used && strcmp(services[i].name, name) == 0)
			return i + 1;
	return 0;
}

void *OpenSCManager(const char *machine, const unsigned char *database, int access)
{
	return &manager;
}

void *CreateService(void *scm, const char *name, const char *display, int access, int type, int start,
		    int error, const char *path, const unsigned char *group, void *tag,
		    const unsigned char *dependencies, const char *user, const char *password)
{
	if (scm != &manager || name == 0 || find_service(name) != 0 || strlen(name) >= sizeof(services[0].name))
		return 0;
	for (int i = 0; i < MAX_SERVICES; i++)
		if (!services[i].used) {
			services[i].used = 1;
			services[i].type = type;
			services[i].state = SERVICE_STOPPED;
			strcpy(services[i].name, name);
			return (void *)(intptr_t)(i + 1);
		}
	return 0;
}

void *OpenService(void *scm, const char *name, int access)
{
	if (scm != &manager || name == 0)
		return 0;
	return (void *)find_service(name);
}

static int fill_status(SERVICE *service, SERVICE_STATUS *status)
{
	memset(status, 0, sizeof(*status));
	status->dwServiceType = service->type;
	status->dwCurrentState = service->state;
	return 1;
}

int QueryServiceStatus(void *handle, SERVICE_STATUS *status)
{
	SERVICE *service = service_of(handle);
	return service ? fill_status(service, status) : 0;
}

int StartService(void *handle, int argc, const unsigned char *argv)
{
	SERVICE *service = service_of(handle);
	if (!service || service->state == SERVICE_RUNNING)
		return 0;
	service->state = SERVICE_RUNNING;
	return 1;
}

int ControlService(void *handle, int control, SERVICE_STATUS *status)
{
	SERVICE *service = service_of(handle);
	if (!service || control != 1 /* SERVICE_CONTROL_STOP */ || service->state != SERVICE_RUNNING)
		return 0;
	service->state = SERVICE_STOPPED;
	return fill_status(service, status);
}

int DeleteService(void *handle)
{
	SERVICE *service = service_of(handle);
	if (!service)
		return 0;
	service->used = 0;
	return 1;
}

int CloseServiceHandle(void *handle)
{
	return handle == &manager || service_of(handle) != 0;
}

int GetShortPathNameA(const char *longPath, char *shortPath, int size)
{
	int length = (int)strlen(longPath);
	if (length >= size)
		return length + 1;
	memcpy(shortPath, longPath, length + 1);
	return length;
}

typedef struct __attribute__((packed)) {
	void *hIcon;
	int iIcon;
	int dwAttributes;
	unsigned char szDisplayName[260];
	unsigned char szTypeName[80];
} SHFILEINFO;

static int image_list;

/* icon index by kind: 0 other file, 1 folder, 2 program, 3 text, 4 image */
void *SHGetFileInfo(const char *path, int attributes, SHFILEINFO *info, int size, int flags)
{
	struct stat st;
	const char *dot = strrchr(path, '.');
	int index = 0;
	if (stat(path, &st) == 0 && S_ISDIR(st.st_mode))
		index = 1;
	else if (dot && (!strcasecmp(dot, ".exe") || !strcasecmp(dot, ".dll") || !strcasecmp(dot, ".sh")))
		index = 2;
	else if (dot && (!strcasecmp(dot, ".txt") || !strcasecmp(dot, ".log") || !strcasecmp(dot, ".cs")))
		index = 3;
	else if (dot && (!strcasecmp(dot, ".png") || !strcasecmp(dot, ".bmp") || !strcasecmp(dot, ".jpg")))
		index = 4;
	info->hIcon = 0;
	info->iIcon = index;
	const char *name = strrchr(path, '/');
	strncpy((char *)info->szDisplayName, name ? name + 1 : path, sizeof(info->szDisplayName) - 1);
	return &image_list;
}

int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipBitmapSetPixel(void *bitmap, int x, int y, unsigned int argb);

/* a 16x16 icon: a page in the kind's colour with a white fold */
void *ImageList_GetIcon(void *list, int index, unsigned int flags)
{
	static const unsigned int colours[] = { 0xFF808080, 0xFFE8B830, 0xFF3060C0, 0xFF40A040, 0xFFC04080 };
	void *bitmap = 0;
	if (list != &image_list || index < 0 || index > 4
	    || GdipCreateBitmapFromScan0(16, 16, 0, 0x26200A /* PixelFormat32bppARGB */, 0, &bitmap) != 0)
		return 0;
	for (int y = 0; y < 16; y++)
		for (int x = 0; x < 16; x++)
			GdipBitmapSetPixel(bitmap, x, y, x < 2 || x > 13 || y < 1 || y > 14 ? 0 : x > 9 && y < 5 ? 0xFFFFFFFF : colours[index]);
	return bitmap;
}

int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
	return icon != 0 && GdipDisposeImage(icon) == 0;
}

int SendMessage(void *window, int message, int wParam, intptr_t lParam)
{
	return 0;
}

void ReleaseCapture(void)
{
}

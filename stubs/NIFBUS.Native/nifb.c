/* Stand-in for the NI-FBUS board driver nifb.dll that 013's NIFBUSFMSServices calls through
 * P/Invoke (a device driver with its board, not in the tree). It simulates one board with one H1
 * interface and two field devices; each device has its management VFD "MIB" and one function
 * block VFD holding a resource block and one function block over a small in-memory object
 * dictionary. Every answer comes from that state: descriptors are handed out and closed, reads
 * return the stored bytes, writes change them, clearing and setting tags and addresses change the
 * live list and its revision. One lock guards the state; a device-list call whose revision is
 * current waits for a change and times out, as the driver's live-list wait does.
 * Built by NIFBUS.Native.csproj with gcc as libnifb.so; FF.dll.config maps nifb.dll to it. */
#include <errno.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* Return codes, as nifErrorEnum numbers them. */
enum {
    E_OK = 0, E_INVALID_DESCRIPTOR = -1, E_NOT_FOUND = -2, E_MULTIPLE = -3, E_TIMEOUT = -4,
    E_BAD_ARGUMENT = -5, E_RESOURCES = -6, E_BUF_TOO_SMALL = -7, E_CONFIG_ERROR = -8,
    E_SYMBOL_FILE_NOT_FOUND = -9, E_SERVER_NOT_RESPONDING = -13, E_DEVICE_NOT_CLEARED = -18,
    E_OBJECT_ACCESS_UNSUPPORTED = -35, E_PARAMETER_CHECK = -37, E_DATA_NEVER_WRITABLE = -41
};

/* The records as 013 marshals them: sequential fields, natural alignment, ANSI strings of fixed
 * width with their terminating null. */
typedef struct {
    char bTag[33];
    uint16_t startIndex;
    uint32_t ddName;
    uint32_t ddItem;
    uint16_t ddRev;
    uint16_t profile;
    uint16_t profileRev;
    uint32_t executionTime;
    uint32_t periodExecution;
    uint16_t numParams;
    uint16_t nextFb;
    uint16_t startViewIndex;
    uint8_t numView3;
    uint8_t numView4;
    uint16_t ordNum;
    uint8_t blockType;
} nifBlockInfo;
_Static_assert(offsetof(nifBlockInfo, startIndex) == 34 && offsetof(nifBlockInfo, ddName) == 36 &&
               offsetof(nifBlockInfo, executionTime) == 52 && offsetof(nifBlockInfo, numView3) == 66 &&
               offsetof(nifBlockInfo, ordNum) == 68 && offsetof(nifBlockInfo, blockType) == 70 &&
               sizeof(nifBlockInfo) == 72, "nifBlockInfo layout");

typedef struct {
    char deviceID[33];
    char pdTag[33];
    uint8_t nodeAddress;
    uint32_t flags;
    void *HseDeviceInfo;
} nifDeviceInfo;
_Static_assert(offsetof(nifDeviceInfo, nodeAddress) == 66 && offsetof(nifDeviceInfo, flags) == 68 &&
               offsetof(nifDeviceInfo, HseDeviceInfo) == 72 && sizeof(nifDeviceInfo) == 80, "nifDeviceInfo layout");

typedef struct {
    char interfaceName[66];
    char deviceID[33];
} nifInterfaceInfo;
_Static_assert(sizeof(nifInterfaceInfo) == 99, "nifInterfaceInfo layout");

typedef struct {
    char vfdTag[33];
    char vendor[33];
    char model[33];
    char revision[33];
    int16_t ODVersion;
    uint16_t numTransducerBlocks;
    uint16_t numFunctionBlocks;
    uint16_t numActionObjects;
    uint16_t numLinkObjects;
    uint16_t numAlertObjects;
    uint16_t numTrendObjects;
    uint16_t numDomainObjects;
    uint16_t totalObjects;
    uint32_t flags;
} nifVFDInfo;
_Static_assert(offsetof(nifVFDInfo, ODVersion) == 132 && offsetof(nifVFDInfo, totalObjects) == 148 &&
               offsetof(nifVFDInfo, flags) == 152 && sizeof(nifVFDInfo) == 156, "nifVFDInfo layout");

/* ---- simulated board ---- */

enum { OBJ_VAR, OBJ_RECORD, OBJ_DOMAIN };
enum { FUNCTION_BLOCK = 0x01, TRANSDUCER_BLOCK = 0x02, RESOURCE_BLOCK = 0x04 };

#define MAX_OBJECTS 32
#define NUM_DEVICES 2
#define LINK_ID 0x1000
#define LIST_WAIT_MS 1000

typedef struct {
    uint16_t index;
    char name[48];        /* BLOCKTAG.PARAMETER, or the object's own name outside blocks */
    const char *param;    /* parameter name inside its block, NULL outside blocks */
    int block;            /* block of the VFD the object belongs to, -1 for none */
    uint8_t kind, writable, length, elements;
    uint8_t element[4];   /* element lengths of a record, read and written by subindex */
    uint8_t value[64];
} object;

typedef struct {
    nifVFDInfo info;
    nifBlockInfo blocks[2];
    int numBlocks;
    uint16_t firstStatic, staticLength;
    object objects[MAX_OBJECTS];
    int numObjects;
} vfd;

typedef struct {
    char deviceID[33];
    char tag[33];
    uint8_t address, defaultAddress;
    vfd vfds[2];          /* 0: the management VFD "MIB", 1: the function block VFD */
} device;

static const char interface_name[] = "interface0-0";
static const char interface_id[] = "SIMBOARD-INTERFACE-0000000001";

static device devices[NUM_DEVICES];
static uint16_t live_revision = 1;
static int cm_started;

enum { H_SESSION = 1, H_LINK, H_PD, H_VFD, H_BLOCK };
typedef struct { uint32_t id; int type, dev, vfd, block; } handle;
#define MAX_HANDLES 1024
static handle handles[MAX_HANDLES];
static uint32_t next_id = 1;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t list_changed = PTHREAD_COND_INITIALIZER;
static pthread_once_t once = PTHREAD_ONCE_INIT;

static void put16(uint8_t *p, uint16_t v) { p[0] = (uint8_t)(v >> 8); p[1] = (uint8_t)v; }
static void put32(uint8_t *p, uint32_t v) { put16(p, (uint16_t)(v >> 16)); put16(p + 2, (uint16_t)v); }

static object *add_object(vfd *v, uint16_t index, const char *name, int block, uint8_t kind,
                          uint8_t writable, uint8_t length)
{
    object *o = &v->objects[v->numObjects++];
    memset(o, 0, sizeof *o);
    o->index = index;
    o->block = block;
    o->kind = kind;
    o->writable = writable;
    o->length = length;
    if (block >= 0) {
        char full[sizeof o->name];
        snprintf(full, sizeof full, "%s.%s", v->blocks[block].bTag, name);
        memcpy(o->name, full, sizeof full);
        o->param = name;
    } else
        snprintf(o->name, sizeof o->name, "%s", name);
    return o;
}

static void record(object *o, int n, const uint8_t *lengths)
{
    o->kind = OBJ_RECORD;
    o->elements = (uint8_t)n;
    memcpy(o->element, lengths, (size_t)n);
}

/* The object description of the object dictionary (index 0): the long form. */
static void od_header(vfd *v)
{
    object *o = add_object(v, 0, "OD_DESCRIPTION", -1, OBJ_RECORD, 0, 43);
    uint8_t *b = o->value;
    put16(b + 7, 1);                    /* OD version */
    put32(b + 9, 0xFFFFFFFF);           /* no local addresses */
    put16(b + 13, 0);                   /* no static list of types */
    put32(b + 15, 0xFFFFFFFF);
    put16(b + 19, v->firstStatic);
    put16(b + 21, v->staticLength);
    put32(b + 23, 0xFFFFFFFF);
    put32(b + 31, 0xFFFFFFFF);
    put32(b + 39, 0xFFFFFFFF);
    b[4] = 1;                           /* OD may be modified */
    b[5] = 32;                          /* names of 32 characters */
}

static void add_block(vfd *v, const char *tag, uint8_t type, uint16_t start, uint16_t profile,
                      uint32_t ddItem, int ordinal)
{
    nifBlockInfo *bi = &v->blocks[v->numBlocks];
    memset(bi, 0, sizeof *bi);
    snprintf(bi->bTag, sizeof bi->bTag, "%s", tag);
    bi->startIndex = start;
    bi->ddName = 0x80020AF0u + (uint32_t)ordinal;
    bi->ddItem = ddItem;
    bi->ddRev = 1;
    bi->profile = profile;
    bi->profileRev = 0x0101;
    bi->executionTime = type == FUNCTION_BLOCK ? 800 : 0;
    bi->periodExecution = type == FUNCTION_BLOCK ? 32000 : 0;
    bi->startViewIndex = (uint16_t)(start + 20);
    bi->numView3 = 1;
    bi->numView4 = 1;
    bi->ordNum = (uint16_t)ordinal;
    bi->blockType = type;
    v->numBlocks++;
}

/* The parameters both block kinds begin with; returns the next relative index. */
static int common_parameters(vfd *v, int block)
{
    static const uint8_t mode[4] = { 1, 1, 1, 1 };
    uint16_t s = v->blocks[block].startIndex;
    object *o = add_object(v, s, "BLOCK", block, OBJ_RECORD, 0, 62);
    nifBlockInfo *bi = &v->blocks[block];
    memcpy(o->value, bi->bTag, strlen(bi->bTag));
    memset(o->value + strlen(bi->bTag), ' ', 32 - strlen(bi->bTag));
    put32(o->value + 32, bi->ddName);
    put32(o->value + 36, bi->ddItem);
    put16(o->value + 40, bi->ddRev);
    put16(o->value + 42, bi->profile);
    put16(o->value + 44, bi->profileRev);
    put32(o->value + 46, bi->executionTime);
    put32(o->value + 50, bi->periodExecution);
    put16(o->value + 56, bi->nextFb);
    put16(o->value + 58, bi->startViewIndex);
    o->value[60] = bi->numView3;
    o->value[61] = bi->numView4;
    put16(add_object(v, s + 1, "ST_REV", block, OBJ_VAR, 0, 2)->value, 1);
    memset(add_object(v, s + 2, "TAG_DESC", block, OBJ_VAR, 1, 32)->value, ' ', 32);
    add_object(v, s + 3, "STRATEGY", block, OBJ_VAR, 1, 2);
    add_object(v, s + 4, "ALERT_KEY", block, OBJ_VAR, 1, 1)->value[0] = 1;
    o = add_object(v, s + 5, "MODE_BLK", block, OBJ_VAR, 1, 4);
    record(o, 4, mode);
    memcpy(o->value, "\x08\x08\x98\x08", 4);     /* target, actual, permitted (Auto, Man, OOS), normal: Auto */
    add_object(v, s + 6, "BLOCK_ERR", block, OBJ_VAR, 0, 2);
    return 7;
}

static void finish_block(vfd *v, int block, int numParams)
{
    v->blocks[block].numParams = (uint16_t)numParams;
    put16(v->objects[v->numObjects - numParams].value + 54, (uint16_t)numParams);
}

static void init_device(device *d, int n, const char *tag, uint8_t address, const char *model,
                        uint32_t manufacturer, uint16_t type, uint8_t revision)
{
    static const uint8_t value_status[2] = { 1, 4 };
    char tagbuf[33];
    memset(d, 0, sizeof *d);
    snprintf(d->deviceID, sizeof d->deviceID, "%06X%04X-SIM-%08d", manufacturer, type, n);
    snprintf(d->tag, sizeof d->tag, "%s", tag);
    d->address = address;
    d->defaultAddress = (uint8_t)(0xF8 + n);

    /* Management VFD: its directory at the start of the static OD points to the agent objects,
     * the first of which is SM_SUPPORT (bit 0 of its second byte: software download). */
    vfd *mib = &d->vfds[0];
    snprintf(mib->info.vfdTag, sizeof mib->info.vfdTag, "MIB");
    snprintf(mib->info.vendor, sizeof mib->info.vendor, "Simulated");
    snprintf(mib->info.model, sizeof mib->info.model, "%s", model);
    snprintf(mib->info.revision, sizeof mib->info.revision, "%u", revision);
    mib->firstStatic = 258;
    mib->staticLength = 5;
    od_header(mib);
    object *dir = add_object(mib, 258, "SMIB_DIRECTORY", -1, OBJ_VAR, 0, 40);
    put16(dir->value + 2, 1);          /* directory revision */
    put16(dir->value + 4, 1);          /* one directory object */
    put16(dir->value + 6, 1);
    put16(dir->value + 12, 262);       /* SM agent objects from index 262 */
    put16(dir->value + 14, 1);
    add_object(mib, 262, "SM_SUPPORT", -1, OBJ_VAR, 0, 4)->value[1] = 0x01;

    /* Function block VFD: resource block from 256, one analog input block from 300, and one
     * download domain at 350. */
    vfd *fb = &d->vfds[1];
    snprintf(fb->info.vfdTag, sizeof fb->info.vfdTag, "FBAP_%s", tag);
    snprintf(fb->info.vendor, sizeof fb->info.vendor, "Simulated");
    snprintf(fb->info.model, sizeof fb->info.model, "%s", model);
    snprintf(fb->info.revision, sizeof fb->info.revision, "%u", revision);
    fb->info.ODVersion = 1;
    fb->info.numFunctionBlocks = 1;
    fb->info.numDomainObjects = 1;
    fb->firstStatic = 256;
    fb->staticLength = 95;
    od_header(fb);

    snprintf(tagbuf, sizeof tagbuf, "RESOURCE_%d", n);
    add_block(fb, tagbuf, RESOURCE_BLOCK, 256, 0x0133, 0x80020AF0u, 0);
    int p = common_parameters(fb, 0);
    add_object(fb, 256 + p++, "RS_STATE", 0, OBJ_VAR, 0, 1)->value[0] = 4;    /* online */
    add_object(fb, 256 + p++, "TEST_RW", 0, OBJ_VAR, 1, 4);
    memset(add_object(fb, 256 + p++, "DD_RESOURCE", 0, OBJ_VAR, 0, 32)->value, ' ', 32);
    put32(add_object(fb, 256 + p++, "MANUFAC_ID", 0, OBJ_VAR, 0, 4)->value, manufacturer);
    put16(add_object(fb, 256 + p++, "DEV_TYPE", 0, OBJ_VAR, 0, 2)->value, type);
    add_object(fb, 256 + p++, "DEV_REV", 0, OBJ_VAR, 0, 1)->value[0] = revision;
    add_object(fb, 256 + p++, "DD_REV", 0, OBJ_VAR, 0, 1)->value[0] = 1;
    finish_block(fb, 0, p);

    snprintf(tagbuf, sizeof tagbuf, "AI_%d", n);
    add_block(fb, tagbuf, FUNCTION_BLOCK, 300, 0x0101, 0x800201D0u, 1);
    p = common_parameters(fb, 1);
    object *pv = add_object(fb, 300 + p++, "PV", 1, OBJ_VAR, 0, 5);
    record(pv, 2, value_status);
    pv->value[0] = 0x80;                                 /* good, non-cascade */
    put32(pv->value + 1, n == 1 ? 0x41CA0000u : 0x40200000u);   /* 25.25 or 2.5 */
    object *out = add_object(fb, 300 + p++, "OUT", 1, OBJ_VAR, 1, 5);
    record(out, 2, value_status);
    memcpy(out->value, pv->value, 5);
    finish_block(fb, 1, p);

    add_object(fb, 350, "DOMAIN", -1, OBJ_DOMAIN, 1, 8);
    fb->info.totalObjects = (uint16_t)fb->numObjects;
    mib->info.totalObjects = (uint16_t)mib->numObjects;
}

static void init_board(void)
{
    init_device(&devices[0], 1, "TT-101", 0x14, "TT-100", 0x00A1B2, 0x0101, 1);
    init_device(&devices[1], 2, "PT-102", 0x15, "PT-200", 0x00A1B2, 0x0202, 2);
}

static void enter(void)
{
    pthread_once(&once, init_board);
    pthread_mutex_lock(&lock);
}

static int leave(int result)
{
    pthread_mutex_unlock(&lock);
    return result;
}

static handle *find_handle(uint32_t id, int type)
{
    if (id == 0) return NULL;
    for (int i = 0; i < MAX_HANDLES; i++)
        if (handles[i].id == id)
            return type == 0 || handles[i].type == type ? &handles[i] : NULL;
    return NULL;
}

static int new_handle(int type, int dev, int vfdn, int block, uint32_t *out)
{
    for (int i = 0; i < MAX_HANDLES; i++) {
        if (handles[i].id == 0) {
            handles[i] = (handle){ next_id++, type, dev, vfdn, block };
            if (next_id == 0) next_id = 1;
            *out = handles[i].id;
            return E_OK;
        }
    }
    return E_RESOURCES;
}

static void list_change(void)
{
    if (++live_revision == 0) live_revision = 1;
    pthread_cond_broadcast(&list_changed);
}

static int address_in_use(uint8_t address, const device *except)
{
    for (int i = 0; i < NUM_DEVICES; i++)
        if (&devices[i] != except && devices[i].address == address) return 1;
    return 0;
}

/* Resolves an object name against a VFD or block descriptor: "#index" or "#index.subindex" (as
 * makeIndex builds them; relative to the block's start for a block descriptor),
 * "BLOCKTAG.PARAMETER", or "PARAMETER" for a block descriptor. */
static int resolve(uint32_t desc, const char *name, object **found, int *subindex)
{
    handle *h = find_handle(desc, 0);
    if (!h || (h->type != H_VFD && h->type != H_BLOCK)) return E_INVALID_DESCRIPTOR;
    if (!name) return E_BAD_ARGUMENT;
    vfd *v = &devices[h->dev].vfds[h->vfd];
    *subindex = 0;
    if (name[0] == '#') {
        char *end;
        unsigned long index = strtoul(name + 1, &end, 10);
        if (end == name + 1) return E_BAD_ARGUMENT;
        if (*end == '.') *subindex = (int)strtoul(end + 1, &end, 10);
        if (*end) return E_BAD_ARGUMENT;
        if (h->type == H_BLOCK) index += v->blocks[h->block].startIndex;
        for (int i = 0; i < v->numObjects; i++)
            if (v->objects[i].index == index &&
                (h->type == H_VFD || v->objects[i].block == h->block)) {
                *found = &v->objects[i];
                return E_OK;
            }
        return E_NOT_FOUND;
    }
    for (int i = 0; i < v->numObjects; i++) {
        object *o = &v->objects[i];
        if (strcmp(o->name, name) == 0 ||
            (h->type == H_BLOCK && o->block == h->block && o->param && strcmp(o->param, name) == 0)) {
            *found = o;
            return E_OK;
        }
    }
    return E_NOT_FOUND;
}

/* Offset and length of the part of an object a subindex addresses (0: the whole object). */
static int part(const object *o, int subindex, int *offset, int *length)
{
    *offset = 0;
    *length = o->length;
    if (subindex == 0) return E_OK;
    if (o->kind != OBJ_RECORD || subindex > o->elements) return E_NOT_FOUND;
    for (int i = 0; i < subindex - 1; i++) *offset += o->element[i];
    *length = o->element[subindex - 1];
    return E_OK;
}

/* ---- exported functions ---- */

int nifStartupCM(uint32_t windowStyle, uint32_t timeout)
{
    (void)windowStyle; (void)timeout;
    enter();
    cm_started = 1;
    return leave(E_OK);
}

int nifOpenSession(void *reserved, uint32_t *session)
{
    (void)reserved;
    enter();
    if (!cm_started) return leave(E_SERVER_NOT_RESPONDING);
    return leave(new_handle(H_SESSION, -1, -1, -1, session));
}

int nifClose(uint32_t descriptor)
{
    enter();
    handle *h = find_handle(descriptor, 0);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    int link = h->type == H_LINK;
    memset(h, 0, sizeof *h);
    if (link) pthread_cond_broadcast(&list_changed);   /* wakes a device-list wait on it */
    return leave(E_OK);
}

int nifGetInterfaceList(uint32_t session, int16_t *numIntf, nifInterfaceInfo *info)
{
    enter();
    if (!find_handle(session, H_SESSION)) return leave(E_INVALID_DESCRIPTOR);
    if (!numIntf) return leave(E_BAD_ARGUMENT);
    if (!info || *numIntf < 1) {
        *numIntf = 1;
        return leave(E_BUF_TOO_SMALL);
    }
    memset(info, 0, sizeof *info);
    snprintf(info->interfaceName, sizeof info->interfaceName, "%s", interface_name);
    snprintf(info->deviceID, sizeof info->deviceID, "%s", interface_id);
    *numIntf = 1;
    return leave(E_OK);
}

/* intfOrDevID 0 names the interface, 1 its device ID; link 0 is the interface's own link. */
int nifOpenLink(uint32_t session, uint8_t intfOrDevID, const char *name, uint16_t linkID, uint32_t *link)
{
    enter();
    if (!find_handle(session, H_SESSION)) return leave(E_INVALID_DESCRIPTOR);
    if (!name || !link) return leave(E_BAD_ARGUMENT);
    if (strcmp(name, intfOrDevID ? interface_id : interface_name) != 0) return leave(E_NOT_FOUND);
    if (linkID != 0 && linkID != LINK_ID) return leave(E_NOT_FOUND);
    return leave(new_handle(H_LINK, -1, -1, -1, link));
}

/* The live list. A caller passing the current revision waits for a change and gets E_TIMEOUT
 * when none comes; a null or short buffer gets E_BUF_TOO_SMALL with the count it needs. */
int nifGetDeviceList(uint32_t link, nifDeviceInfo *info, uint16_t *numDevices, uint16_t *revision)
{
    enter();
    if (!find_handle(link, H_LINK)) return leave(E_INVALID_DESCRIPTOR);
    if (!numDevices || !revision) return leave(E_BAD_ARGUMENT);
    if (*revision == live_revision) {
        struct timespec until;
        clock_gettime(CLOCK_REALTIME, &until);
        until.tv_sec += LIST_WAIT_MS / 1000;
        until.tv_nsec += (LIST_WAIT_MS % 1000) * 1000000L;
        if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
        while (*revision == live_revision && find_handle(link, H_LINK))
            if (pthread_cond_timedwait(&list_changed, &lock, &until) == ETIMEDOUT) break;
        if (!find_handle(link, H_LINK)) return leave(E_INVALID_DESCRIPTOR);
        if (*revision == live_revision) return leave(E_TIMEOUT);
    }
    if (!info || *numDevices < NUM_DEVICES) {
        *numDevices = NUM_DEVICES;
        return leave(E_BUF_TOO_SMALL);
    }
    for (int i = 0; i < NUM_DEVICES; i++) {
        memset(&info[i], 0, sizeof info[i]);
        memcpy(info[i].deviceID, devices[i].deviceID, sizeof info[i].deviceID);
        memcpy(info[i].pdTag, devices[i].tag, sizeof info[i].pdTag);
        info[i].nodeAddress = devices[i].address;
    }
    *numDevices = NUM_DEVICES;
    *revision = live_revision;
    return leave(E_OK);
}

/* tagOrDevID 0 opens the device by its tag, 1 by its device ID. */
int nifOpenPhysicalDevice(uint32_t link, uint8_t tagOrDevID, const char *name, uint32_t *desc)
{
    enter();
    if (!find_handle(link, H_LINK)) return leave(E_INVALID_DESCRIPTOR);
    if (!name || !desc) return leave(E_BAD_ARGUMENT);
    int found = -1;
    for (int i = 0; i < NUM_DEVICES; i++) {
        const char *key = tagOrDevID ? devices[i].deviceID : devices[i].tag;
        if (key[0] && strcmp(key, name) == 0) {
            if (found >= 0) return leave(E_MULTIPLE);
            found = i;
        }
    }
    if (found < 0) return leave(E_NOT_FOUND);
    return leave(new_handle(H_PD, found, -1, -1, desc));
}

/* Lists the function block VFDs; the management VFD is opened by its tag "MIB". */
int nifGetVFDList(uint32_t pd, nifVFDInfo *info, uint16_t *numVfds)
{
    enter();
    handle *h = find_handle(pd, H_PD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    if (!numVfds) return leave(E_BAD_ARGUMENT);
    if (!info || *numVfds < 1) {
        *numVfds = 1;
        return leave(E_BUF_TOO_SMALL);
    }
    info[0] = devices[h->dev].vfds[1].info;
    *numVfds = 1;
    return leave(E_OK);
}

int nifOpenVfd(uint32_t pd, const char *name, uint32_t *desc)
{
    enter();
    handle *h = find_handle(pd, H_PD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    if (!name || !desc) return leave(E_BAD_ARGUMENT);
    for (int v = 0; v < 2; v++)
        if (strcmp(devices[h->dev].vfds[v].info.vfdTag, name) == 0)
            return leave(new_handle(H_VFD, h->dev, v, -1, desc));
    return leave(E_NOT_FOUND);
}

int nifGetBlockList(uint32_t vfdDesc, uint8_t whichTypes, nifBlockInfo *info, uint16_t *numBlocks)
{
    enter();
    handle *h = find_handle(vfdDesc, H_VFD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    if (!numBlocks) return leave(E_BAD_ARGUMENT);
    vfd *v = &devices[h->dev].vfds[h->vfd];
    uint16_t need = 0;
    for (int b = 0; b < v->numBlocks; b++)
        if (v->blocks[b].blockType & whichTypes) need++;
    if (!info || *numBlocks < need) {
        *numBlocks = need;
        return leave(E_BUF_TOO_SMALL);
    }
    uint16_t n = 0;
    for (int b = 0; b < v->numBlocks; b++)
        if (v->blocks[b].blockType & whichTypes) info[n++] = v->blocks[b];
    *numBlocks = n;
    return leave(E_OK);
}

int nifOpenBlock(uint32_t vfdDesc, const char *name, uint32_t *desc)
{
    enter();
    handle *h = find_handle(vfdDesc, H_VFD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    if (!name || !desc) return leave(E_BAD_ARGUMENT);
    vfd *v = &devices[h->dev].vfds[h->vfd];
    for (int b = 0; b < v->numBlocks; b++)
        if (strcmp(v->blocks[b].bTag, name) == 0)
            return leave(new_handle(H_BLOCK, h->dev, h->vfd, b, desc));
    return leave(E_NOT_FOUND);
}

int nifReadObject(uint32_t desc, const char *name, uint8_t *buffer, uint8_t *length)
{
    object *o;
    int sub, offset, len;
    enter();
    int rc = resolve(desc, name, &o, &sub);
    if (rc != E_OK) return leave(rc);
    if (!buffer || !length) return leave(E_BAD_ARGUMENT);
    if (o->kind == OBJ_DOMAIN) return leave(E_OBJECT_ACCESS_UNSUPPORTED);
    if ((rc = part(o, sub, &offset, &len)) != E_OK) return leave(rc);
    if (*length < len) {
        *length = (uint8_t)len;
        return leave(E_BUF_TOO_SMALL);
    }
    memcpy(buffer, o->value + offset, (size_t)len);
    *length = (uint8_t)len;
    return leave(E_OK);
}

int nifWriteObject(uint32_t desc, const char *name, const uint8_t *buffer, uint8_t length)
{
    object *o;
    int sub, offset, len;
    enter();
    int rc = resolve(desc, name, &o, &sub);
    if (rc != E_OK) return leave(rc);
    if (!buffer) return leave(E_BAD_ARGUMENT);
    if (o->kind == OBJ_DOMAIN) return leave(E_OBJECT_ACCESS_UNSUPPORTED);
    if (!o->writable) return leave(E_DATA_NEVER_WRITABLE);
    if ((rc = part(o, sub, &offset, &len)) != E_OK) return leave(rc);
    if (length != len) return leave(E_PARAMETER_CHECK);
    memcpy(o->value + offset, buffer, (size_t)len);
    return leave(E_OK);
}

/* Writes the object's name into the caller's buffer of 64 bytes. */
int nifGetObjectName(uint32_t desc, const char *name, char *objectName)
{
    object *o;
    int sub;
    enter();
    int rc = resolve(desc, name, &o, &sub);
    if (rc != E_OK) return leave(rc);
    if (!objectName) return leave(E_BAD_ARGUMENT);
    snprintf(objectName, 64, "%s", o->name);
    return leave(E_OK);
}

/* The object description. Index 0 gives the description of the object dictionary (long form as
 * stored; the short form leaves out the local addresses). Other objects: index, object code
 * (7 simple variable, 9 record, 2 domain), length and access (1 read, 2 write), in the long form
 * followed by the 32-character name. */
int nifGetObjectDescription(uint32_t desc, const char *name, uint8_t *buffer, uint8_t *length, int32_t longForm)
{
    object *o;
    int sub;
    uint8_t d[64];
    int n = 0;
    enter();
    int rc = resolve(desc, name, &o, &sub);
    if (rc != E_OK) return leave(rc);
    if (!buffer || !length) return leave(E_BAD_ARGUMENT);
    if (o->index == 0) {
        if (longForm) {
            memcpy(d, o->value, o->length);
            n = o->length;
        } else {
            memcpy(d, o->value, 9);                   /* up to the OD version */
            memcpy(d + 9, o->value + 13, 2);          /* ST-OD length */
            memcpy(d + 11, o->value + 19, 4);         /* first index and length of the S-OD */
            memcpy(d + 15, o->value + 27, 4);         /* DV-OD */
            memcpy(d + 19, o->value + 35, 4);         /* DP-OD */
            n = 23;
        }
    } else {
        put16(d, o->index);
        d[2] = o->kind == OBJ_DOMAIN ? 2 : o->kind == OBJ_RECORD ? 9 : 7;
        d[3] = o->length;
        d[4] = (uint8_t)(1 | (o->writable ? 2 : 0));
        n = 5;
        if (longForm) {
            size_t l = strlen(o->name);
            memset(d + n, ' ', 32);
            memcpy(d + n, o->name, l > 32 ? 32 : l);
            n += 32;
        }
    }
    if (*length < n) {
        *length = (uint8_t)n;
        return leave(E_BUF_TOO_SMALL);
    }
    memcpy(buffer, d, (size_t)n);
    *length = (uint8_t)n;
    return leave(E_OK);
}

/* Name strings for an index, and an index with subindex, of the descriptor's object dictionary.
 * Each thread has its own buffer; the caller copies the text at once. */
static __thread char index_name[32];

const char *makeIndex(uint32_t index)
{
    snprintf(index_name, sizeof index_name, "#%u", index);
    return index_name;
}

const char *makeIndexSubindex(uint32_t index, uint32_t subindex)
{
    snprintf(index_name, sizeof index_name, "#%u.%u", index, subindex);
    return index_name;
}

/* Moves the device to its default address, which leaves it in the cleared state where its tag
 * may be set; a nonzero clearTag clears the tag as well. */
int nifClear(uint32_t pd, uint8_t clearTag)
{
    enter();
    handle *h = find_handle(pd, H_PD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    device *d = &devices[h->dev];
    d->address = d->defaultAddress;
    if (clearTag) d->tag[0] = '\0';
    list_change();
    return leave(E_OK);
}

int nifSetTag(uint32_t pd, const char *tag)
{
    enter();
    handle *h = find_handle(pd, H_PD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    device *d = &devices[h->dev];
    if (!tag || !tag[0] || strlen(tag) > 32) return leave(E_BAD_ARGUMENT);
    if (d->address != d->defaultAddress) return leave(E_DEVICE_NOT_CLEARED);
    for (int i = 0; i < NUM_DEVICES; i++)
        if (&devices[i] != d && strcmp(devices[i].tag, tag) == 0) return leave(E_MULTIPLE);
    snprintf(d->tag, sizeof d->tag, "%s", tag);
    list_change();
    return leave(E_OK);
}

/* A device gets a permanent address (0x10 to 0xF7) only while it has a tag. */
int nifSetAddress(uint32_t pd, uint16_t address)
{
    enter();
    handle *h = find_handle(pd, H_PD);
    if (!h) return leave(E_INVALID_DESCRIPTOR);
    device *d = &devices[h->dev];
    if (address < 0x10 || address > 0xF7 || address_in_use((uint8_t)address, d)) return leave(E_BAD_ARGUMENT);
    if (!d->tag[0]) return leave(E_CONFIG_ERROR);
    d->address = (uint8_t)address;
    list_change();
    return leave(E_OK);
}

/* Loads the file into the domain object at index: the domain then holds the size and a sum of
 * the bytes loaded. */
int nifDownloadDomain(uint32_t vfdDesc, uint16_t index, const char *fileName)
{
    object *o;
    int sub;
    char name[16];
    enter();
    snprintf(name, sizeof name, "#%u", index);
    int rc = resolve(vfdDesc, name, &o, &sub);
    if (rc != E_OK) return leave(rc);
    if (o->kind != OBJ_DOMAIN) return leave(E_OBJECT_ACCESS_UNSUPPORTED);
    FILE *f = fileName ? fopen(fileName, "rb") : NULL;
    if (!f) return leave(E_SYMBOL_FILE_NOT_FOUND);
    uint32_t size = 0, sum = 0;
    int c;
    while ((c = fgetc(f)) != EOF) { size++; sum += (uint32_t)c; }
    fclose(f);
    put32(o->value, size);
    put32(o->value + 4, sum);
    return leave(E_OK);
}

/*
 * Stand-in for the CANopen master boards and their drivers (CPM100U.dll, I7565CPM.dll,
 * PISOCANCPM.dll, CM100.dll, cm100.dll). This machine has no boards and no bus: this one shared
 * library is loaded under each of those names (symlinks to one .so, so they share one state) and
 * answers the driver calls from a plain text bus file, named by CANBUS_FILE (default bus.txt).
 *
 * Bus file, one item a line, '#' starts a comment, numbers in hex unless said otherwise:
 *   board TYPE NUMBER [PORTS]   TYPE CPM100, CM100, I-7565-CPM (NUMBER = COM port) or PISO-CAN;
 *                               NUMBER and PORTS (default 1) decimal
 *   node ID                     a node on the bus (ID decimal); the lines below belong to it
 *   entry INDEX SUB TYPE VALUE  an object dictionary entry; TYPE u8 u16 u32 i8 i16 i32 f32
 *                               (VALUE decimal or 0x..), str (the rest of the line) or
 *                               hex (bytes, e.g. 01 02 03)
 *   entries INDEX SUB TYPE V..  numeric entries at SUB, SUB+1, .. with the values given
 *   link INDEX SUB TO_INDEX TO_SUB OFFSET
 *                               a write to INDEX/SUB sets TO_INDEX/TO_SUB's first byte to the
 *                               written first byte plus OFFSET (decimal): the module applying a
 *                               setting that it reports in another object
 *   emcy B0 .. B7               the EMCY message the node sends when it is added
 *   silent                      the node stops answering node guarding and heartbeat
 * Every node is on the bus of every board. Error codes are APIClass's: 3 no board, 7 master
 * not initialised, 9 node not added, 10 node exists, 15 no data, 25 SDO abort, 27 COB-ID,
 * 34 SYNC table full, 35 node does not answer, 50/51 EDS file.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define EXP __attribute__((visibility("default")))
#define UNPAREN(...) __VA_ARGS__

enum { DRV_CPM100, DRV_I7565, DRV_PISO, DRV_CM100, DRV_COUNT };
static const char *DRV_NAMES[DRV_COUNT] = { "CPM100", "I-7565-CPM", "PISO-CAN", "CM100" };

typedef void (*isr_t)(void);

struct entry { uint16_t index; uint8_t sub; uint8_t len; uint8_t data[64]; };
struct link { uint16_t index, to_index; uint8_t sub, to_sub; int offset; };
struct busnode { int present, silent, has_emcy; uint8_t emcy[8]; int n_entries, n_links; struct entry *entries; struct link links[8]; };
struct board { int drv, number, ports; };
struct pdo { int used; uint16_t cobid; uint8_t node, rxtx, tx_type, entries; uint16_t pdo_no, timer; uint32_t map[8]; };
struct node { int added; uint8_t state; uint16_t emcy_id, sync_id; int has_emcy; uint8_t emcy[8]; uint8_t emcy_new; };
struct master {
    int init; uint8_t mode, baud;
    struct node nodes[128];
    struct pdo pdos[64];
    uint16_t sync_cobid[5], sync_timer[5]; uint32_t sync_times[5];
    isr_t nmt_isr, emcy_isr;
};
struct event { uint8_t drv, board, port, node, mode; uint8_t data[8]; };

static int loaded;
static struct busnode bus[128];
static struct board boards[64];
static int n_boards;
static struct master *masters[DRV_COUNT][256][8];
static struct event nmt_events[64], emcy_events[64];
static int nmt_count, emcy_count;

static void add_entry(struct busnode *n, uint16_t index, uint8_t sub, const uint8_t *data, int len)
{
    n->entries = realloc(n->entries, sizeof(struct entry) * (n->n_entries + 1));
    struct entry *e = &n->entries[n->n_entries++];
    e->index = index; e->sub = sub; e->len = (uint8_t)len;
    memcpy(e->data, data, len);
}

static void load_bus(void)
{
    if (loaded) return;
    loaded = 1;
    const char *path = getenv("CANBUS_FILE");
    FILE *f = fopen(path ? path : "bus.txt", "r");
    if (!f) return;
    char line[512];
    struct busnode *cur = NULL;
    while (fgets(line, sizeof line, f)) {
        char *hash = strchr(line, '#');
        if (hash && strncmp(line, "entry", 5) != 0) *hash = 0;
        line[strcspn(line, "\r\n")] = 0;
        char word[32], type[16], rest[256] = "";
        if (sscanf(line, "%31s", word) != 1) continue;
        if (!strcmp(word, "board") && n_boards < 64) {
            int number = 0, ports = 1;
            if (sscanf(line, "%*s %15s %d %d", type, &number, &ports) < 2) continue;
            for (int d = 0; d < DRV_COUNT; d++)
                if (!strcmp(type, DRV_NAMES[d]))
                    boards[n_boards++] = (struct board){ d, number, ports };
        } else if (!strcmp(word, "node")) {
            int id = 0;
            if (sscanf(line, "%*s %d", &id) == 1 && id > 0 && id < 128) { cur = &bus[id]; cur->present = 1; }
        } else if (cur && !strcmp(word, "silent")) {
            cur->silent = 1;
        } else if (cur && !strcmp(word, "emcy")) {
            unsigned b[8] = { 0 };
            sscanf(line, "%*s %x %x %x %x %x %x %x %x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5], &b[6], &b[7]);
            for (int i = 0; i < 8; i++) cur->emcy[i] = (uint8_t)b[i];
            cur->has_emcy = 1;
        } else if (cur && !strcmp(word, "link") && cur->n_links < 8) {
            unsigned index, sub, to_index, to_sub; int offset;
            if (sscanf(line, "%*s %x %x %x %x %d", &index, &sub, &to_index, &to_sub, &offset) == 5)
                cur->links[cur->n_links++] = (struct link){ (uint16_t)index, (uint16_t)to_index, (uint8_t)sub, (uint8_t)to_sub, offset };
        } else if (cur && (!strcmp(word, "entry") || !strcmp(word, "entries"))) {
            unsigned index, sub; int pos = 0;
            if (sscanf(line, "%*s %x %x %15s %n", &index, &sub, type, &pos) < 3) continue;
            strncpy(rest, line + pos, sizeof rest - 1);
            char *p = rest;
            do {
                uint8_t data[64] = { 0 }; int len = 0, n = 0;
                if (!strcmp(type, "str")) {
                    len = (int)strlen(rest); if (len > 64) len = 64;
                    memcpy(data, rest, len);
                } else if (!strcmp(type, "hex")) {
                    unsigned b;
                    while (len < 64 && sscanf(p, "%x%n", &b, &n) == 1) { data[len++] = (uint8_t)b; p += n; }
                } else {
                    char value[64];
                    if (sscanf(p, "%63s%n", value, &n) != 1) break;
                    p += n;
                    if (!strcmp(type, "f32")) {
                        float v = strtof(value, NULL); memcpy(data, &v, 4); len = 4;
                    } else {
                        long v = strtol(value, NULL, 0);
                        len = type[1] == '8' ? 1 : type[1] == '1' ? 2 : 4;
                        for (int i = 0; i < len; i++) data[i] = (uint8_t)(v >> (8 * i));
                    }
                }
                add_entry(cur, (uint16_t)index, (uint8_t)sub++, data, len);
            } while (!strcmp(word, "entries") && strcmp(type, "str") && strcmp(type, "hex"));
        }
    }
    fclose(f);
}

static struct board *find_board(int drv, int number)
{
    load_bus();
    for (int i = 0; i < n_boards; i++)
        if (boards[i].drv == drv && boards[i].number == number) return &boards[i];
    return NULL;
}

static struct entry *find_entry(int node, uint16_t index, uint8_t sub)
{
    struct busnode *n = &bus[node & 127];
    for (int i = 0; i < n->n_entries; i++)
        if (n->entries[i].index == index && n->entries[i].sub == sub) return &n->entries[i];
    return NULL;
}

/* Looks up an initialised master; sets *err to 7 when there is none. */
static struct master *get_master(int drv, uint8_t board, uint8_t port, uint16_t *err)
{
    struct master *m = masters[drv][board][port & 7];
    *err = (m && m->init) ? 0 : 7;
    return *err ? NULL : m;
}

#define MASTER(m) uint16_t err; struct master *m = get_master(drv, board, port, &err); if (!m) return err
#define ADDED(m, node) if ((node) > 127 || !m->nodes[node].added) return 9

static void raise_event(struct event *queue, int *count, struct event ev, isr_t isr)
{
    if (*count == 64) { memmove(queue, queue + 1, sizeof(struct event) * 63); (*count)--; }
    queue[(*count)++] = ev;
    if (isr) isr();
}

/* ---- master ---- */

static uint16_t do_InitMaster(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t baud, uint8_t bm)
{
    struct board *b = find_board(drv, board);
    if (!b) return 3;
    if (drv == DRV_PISO && (port < 1 || port > b->ports || port > 7)) return 4;
    if (baud > 7) return 5;
    struct master **slot = &masters[drv][board][port & 7];
    if (!*slot) *slot = malloc(sizeof(struct master));
    memset(*slot, 0, sizeof(struct master));
    (*slot)->init = 1;
    (*slot)->baud = baud;
    return 0;
}

static uint16_t do_ShutdownMaster(int drv, uint8_t board, uint8_t port)
{
    MASTER(m);
    m->init = 0;
    return 0;
}

static uint16_t do_SetMasterMode(int drv, uint8_t board, uint8_t port, uint8_t mode, uint8_t bm)
{
    MASTER(m);
    m->mode = mode;
    return 0;
}

static uint16_t do_GetMasterMode(int drv, uint8_t board, uint8_t port, uint8_t *mode, uint8_t bm)
{
    MASTER(m);
    *mode = m->mode;
    return 0;
}

static uint16_t do_GetFirmwareVersion(int drv, uint8_t board, uint8_t port, uint16_t *ver, uint8_t bm)
{
    MASTER(m);
    *ver = 0x0100;
    return 0;
}

static uint16_t add_node(int drv, uint8_t board, uint8_t port, struct master *m, uint8_t node)
{
    if (node < 1 || node > 127) return 9;
    if (m->nodes[node].added) return 10;
    if (!bus[node].present) return 35;
    struct node *n = &m->nodes[node];
    memset(n, 0, sizeof *n);
    n->added = 1;
    n->state = 0x7F;
    n->emcy_id = 0x80 + node;
    n->sync_id = 0x80;
    if (bus[node].has_emcy) {
        memcpy(n->emcy, bus[node].emcy, 8);
        n->has_emcy = 1;
        n->emcy_new = 1;
        struct event ev = { (uint8_t)drv, board, drv == DRV_PISO ? port : 1, node, 0, { 0 } };
        memcpy(ev.data, n->emcy, 8);
        raise_event(emcy_events, &emcy_count, ev, m->emcy_isr);
    }
    return 0;
}

static uint16_t do_AddNode(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t mode, uint16_t delay, uint16_t rt, uint8_t bm)
{
    MASTER(m);
    return add_node(drv, board, port, m, node);
}

static uint16_t do_RemoveNode(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    m->nodes[node].added = 0;
    for (int i = 0; i < 64; i++)
        if (m->pdos[i].used && m->pdos[i].node == node) m->pdos[i].used = 0;
    return 0;
}

static uint16_t do_ScanNode(int drv, uint8_t board, uint8_t port, uint8_t s, uint8_t e, uint8_t *list, uint8_t bm)
{
    MASTER(m);
    for (int i = s; i <= e && i < 128; i++) list[i] = (uint8_t)(bus[i].present || m->nodes[i].added);
    return 0;
}

static uint16_t do_GetNodeList(int drv, uint8_t board, uint8_t port, uint8_t *list, uint8_t bm)
{
    MASTER(m);
    for (int i = 0; i < 128; i++) list[i] = (uint8_t)m->nodes[i].added;
    return 0;
}

/* ---- NMT ---- */

static void change_state(struct node *n, uint8_t cmd)
{
    if (cmd == 1) n->state = 0x05;
    else if (cmd == 2) n->state = 0x04;
    else if (cmd == 0x80 || cmd == 0x81 || cmd == 0x82) n->state = 0x7F;
}

static uint16_t do_NMTChangeState(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t cmd, uint8_t bm)
{
    MASTER(m);
    if (cmd != 1 && cmd != 2 && cmd != 0x80 && cmd != 0x81 && cmd != 0x82) return 13;
    if (node == 0) {
        for (int i = 1; i < 128; i++) if (m->nodes[i].added) change_state(&m->nodes[i], cmd);
        return 0;
    }
    ADDED(m, node);
    change_state(&m->nodes[node], cmd);
    return 0;
}

static uint16_t do_NMTGetState(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t *state, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    *state = m->nodes[node].state;
    return 0;
}

static uint16_t watch_node(int drv, uint8_t board, uint8_t port, struct master *m, uint8_t node, uint8_t mode)
{
    if (bus[node].silent) {
        struct event ev = { (uint8_t)drv, board, drv == DRV_PISO ? port : 1, node, mode, { 0 } };
        raise_event(nmt_events, &nmt_count, ev, m->nmt_isr);
    }
    return 0;
}

static uint16_t do_NMTGuarding(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t guard, uint8_t life, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    return watch_node(drv, board, port, m, node, 1);
}

static uint16_t do_NMTHeartbeat(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t produce, uint16_t consume, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    return watch_node(drv, board, port, m, node, 2);
}

/* ---- SDO ---- */

static uint16_t do_SDOReadData(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t index, uint8_t sub, uint32_t *len, uint8_t *data, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    struct entry *e = find_entry(node, index, sub);
    *len = 0;
    if (!e) return 25;
    memcpy(data, e->data, e->len);
    *len = e->len;
    return 0;
}

static uint16_t do_SDOWriteData(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t index, uint8_t sub, uint16_t len, uint8_t *data, uint16_t *rlen, uint8_t *rdata, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    struct entry *e = find_entry(node, index, sub);
    *rlen = 0;
    if (!e || len > 64) return 25;
    memcpy(e->data, data, len);
    e->len = (uint8_t)len;
    struct busnode *n = &bus[node];
    for (int i = 0; i < n->n_links; i++) {
        struct entry *to = find_entry(node, n->links[i].to_index, n->links[i].to_sub);
        if (to && n->links[i].index == index && n->links[i].sub == sub && len > 0) to->data[0] = (uint8_t)(data[0] + n->links[i].offset);
    }
    return 0;
}

static uint16_t do_SDOAbortTransmit(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t index, uint8_t sub, uint32_t code, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    return 0;
}

/* ---- PDO: data lives in the node's mapped entries (0xIIIISSLL, LL in bits) ---- */

static struct pdo *find_pdo(struct master *m, uint16_t cobid)
{
    for (int i = 0; i < 64; i++)
        if (m->pdos[i].used && m->pdos[i].cobid == cobid) return &m->pdos[i];
    return NULL;
}

static struct pdo *new_pdo(struct master *m, uint8_t node, uint16_t cobid, uint8_t rxtx, uint16_t pdo_no)
{
    for (int i = 0; i < 64; i++)
        if (!m->pdos[i].used) {
            m->pdos[i] = (struct pdo){ 1, cobid, node, rxtx, 0xFF, 0, pdo_no, 0, { 0 } };
            return &m->pdos[i];
        }
    return NULL;
}

static int pdo_bytes(struct pdo *p, uint8_t *data)
{
    int len = 0;
    memset(data, 0, 8);
    for (int i = 0; i < p->entries; i++) {
        int bytes = (p->map[i] & 0xFF) / 8;
        struct entry *e = find_entry(p->node, (uint16_t)(p->map[i] >> 16), (uint8_t)(p->map[i] >> 8));
        for (int k = 0; k < bytes && len < 8; k++, len++) data[len] = (e && k < e->len) ? e->data[k] : 0;
    }
    return len;
}

static void pdo_store(struct pdo *p, const uint8_t *data)
{
    int pos = 0;
    for (int i = 0; i < p->entries && pos < 8; i++) {
        int bytes = (p->map[i] & 0xFF) / 8;
        struct entry *e = find_entry(p->node, (uint16_t)(p->map[i] >> 16), (uint8_t)(p->map[i] >> 8));
        if (e) for (int k = 0; k < bytes && k < e->len && pos + k < 8; k++) e->data[k] = data[pos + k];
        pos += bytes;
    }
}

static uint16_t do_InstallPDO(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t rxtx, uint16_t pdo_no, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    if (find_pdo(m, cobid)) return 27;
    struct pdo *p = new_pdo(m, node, cobid, rxtx, pdo_no);
    if (!p) return 28;
    uint16_t map_index = (uint16_t)((rxtx ? 0x1A00 : 0x1600) + pdo_no - 1);
    struct entry *count = find_entry(node, map_index, 0);
    for (int i = 0; count && i < count->data[0] && i < 8; i++) {
        struct entry *e = find_entry(node, map_index, (uint8_t)(i + 1));
        if (e) memcpy(&p->map[p->entries++], e->data, 4);
    }
    return 0;
}

static uint16_t do_DynamicPDO(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t rxtx, uint8_t entry, uint32_t data, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    struct pdo *p = find_pdo(m, cobid);
    if (!p && !(p = new_pdo(m, node, cobid, rxtx, 0))) return 28;
    if (entry < 1 || entry > 8) return 32;
    p->map[entry - 1] = data;
    if (entry > p->entries) p->entries = entry;
    return 0;
}

static uint16_t do_RemovePDO(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t entry, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    struct pdo *p = find_pdo(m, cobid);
    if (!p || p->node != node) return 27;
    if (entry == 0 || entry >= p->entries) p->used = 0;
    else p->entries = entry;
    return 0;
}

static uint16_t do_RemovePDO_List(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t entry, uint8_t bm)
{
    return do_RemovePDO(drv, board, port, node, cobid, entry, bm);
}

static uint16_t do_ChangePDOID(int drv, uint8_t board, uint8_t port, uint16_t old_id, uint16_t new_id, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, old_id);
    if (!p || find_pdo(m, new_id)) return 27;
    p->cobid = new_id;
    return 0;
}

static uint16_t do_GetPDOMapInfo(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint16_t *pdo_no, uint8_t *rxtx, uint8_t *tx_type, uint16_t *timer, uint8_t *cnt, uint32_t *map, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    *pdo_no = p->pdo_no; *rxtx = p->rxtx; *tx_type = p->tx_type; *timer = p->timer; *cnt = p->entries;
    memcpy(map, p->map, 4 * p->entries);
    return 0;
}

static uint16_t do_InstallPDO_List(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t rxtx, uint16_t pdo_no, uint8_t tx_type, uint16_t timer, uint8_t use, uint32_t *entries, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    if (find_pdo(m, cobid)) return 27;
    if (use > 8) return 32;
    struct pdo *p = new_pdo(m, node, cobid, rxtx, pdo_no);
    if (!p) return 28;
    p->tx_type = tx_type; p->timer = timer; p->entries = use;
    memcpy(p->map, entries, 4 * use);
    return 0;
}

static uint16_t do_PDOUseEntry(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint8_t entry, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    if (entry > 8) return 32;
    p->entries = entry;
    return 0;
}

static uint16_t do_PDOTxType(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint8_t tx_type, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    p->tx_type = tx_type;
    return 0;
}

static uint16_t do_PDOEventTimer(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint16_t timer, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    p->timer = timer;
    return 0;
}

static uint16_t do_PDOWrite(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint8_t offset, uint8_t len, uint8_t *data, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    uint8_t buf[8];
    int size = pdo_bytes(p, buf);
    if (offset + len > size) return 26;
    memcpy(buf + offset, data, len);
    pdo_store(p, buf);
    return 0;
}

static uint16_t do_PDORemote(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint8_t *len, uint8_t *data, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    *len = (uint8_t)pdo_bytes(p, data);
    return 0;
}

static uint16_t do_GetPDOLastData(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint8_t *is_new, uint8_t *len, uint8_t *data, uint8_t bm)
{
    MASTER(m);
    struct pdo *p = find_pdo(m, cobid);
    if (!p) return 27;
    *len = (uint8_t)pdo_bytes(p, data);
    *is_new = 1;
    return 0;
}

static uint16_t pdo_ids(struct master *m, uint8_t node, uint8_t rxtx, uint8_t *cnt, uint16_t *list)
{
    *cnt = 0;
    for (int i = 0; i < 64; i++)
        if (m->pdos[i].used && m->pdos[i].node == node && m->pdos[i].rxtx == rxtx) list[(*cnt)++] = m->pdos[i].cobid;
    return 0;
}

static uint16_t do_GetRxPDOID(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t *cnt, uint16_t *list, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    return pdo_ids(m, node, 0, cnt, list);
}

static uint16_t do_GetTxPDOID(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t *cnt, uint16_t *list, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    return pdo_ids(m, node, 1, cnt, list);
}

/* ---- SYNC: a 5-slot cyclic table per master ---- */

static uint16_t do_SetSYNC_List(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    m->nodes[node].sync_id = cobid;
    return 0;
}

static uint16_t do_ChangeSYNCID(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t bm)
{
    return do_SetSYNC_List(drv, board, port, node, cobid, bm);
}

static uint16_t do_GetSYNCID(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t *cobid, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    *cobid = m->nodes[node].sync_id;
    return 0;
}

static uint16_t do_SendSYNCMsg(int drv, uint8_t board, uint8_t port, uint16_t cobid, uint16_t timer, uint32_t times, uint8_t bm)
{
    MASTER(m);
    int slot = -1, free_slot = -1;
    for (int i = 0; i < 5; i++) {
        if (m->sync_cobid[i] == cobid && m->sync_cobid[i] != 0 && slot < 0) slot = i;
        if (m->sync_cobid[i] == 0 && free_slot < 0) free_slot = i;
    }
    if (timer == 0) {
        if (slot < 0) return 0;
        for (int i = slot; i < 4; i++) {
            m->sync_cobid[i] = m->sync_cobid[i + 1]; m->sync_timer[i] = m->sync_timer[i + 1]; m->sync_times[i] = m->sync_times[i + 1];
        }
        m->sync_cobid[4] = 0; m->sync_timer[4] = 0; m->sync_times[4] = 0;
        return 0;
    }
    if (slot < 0) slot = free_slot;
    if (slot < 0) return 34;
    m->sync_cobid[slot] = cobid; m->sync_timer[slot] = timer; m->sync_times[slot] = times;
    return 0;
}

static uint16_t do_GetCyclicSYNCInfo(int drv, uint8_t board, uint8_t port, uint16_t *cobid, uint16_t *timer, uint32_t *times, uint8_t bm)
{
    MASTER(m);
    memcpy(cobid, m->sync_cobid, sizeof m->sync_cobid);
    memcpy(timer, m->sync_timer, sizeof m->sync_timer);
    memcpy(times, m->sync_times, sizeof m->sync_times);
    return 0;
}

/* ---- EMCY ---- */

static uint16_t do_SetEMCY_List(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    m->nodes[node].emcy_id = cobid;
    return 0;
}

static uint16_t do_ChangeEMCYID(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t cobid, uint8_t bm)
{
    return do_SetEMCY_List(drv, board, port, node, cobid, bm);
}

static uint16_t do_GetEMCYID(int drv, uint8_t board, uint8_t port, uint8_t node, uint16_t *cobid, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    *cobid = m->nodes[node].emcy_id;
    return 0;
}

static uint16_t do_ReadLastEMCY(int drv, uint8_t board, uint8_t port, uint8_t node, uint8_t *is_new, uint8_t *data, uint8_t bm)
{
    MASTER(m);
    ADDED(m, node);
    struct node *n = &m->nodes[node];
    *is_new = n->emcy_new;
    memcpy(data, n->emcy, 8);
    n->emcy_new = 0;
    return n->has_emcy ? 0 : 15;
}

static uint16_t do_InstallEMCYISR(int drv, uint8_t board, uint8_t port, isr_t isr)
{
    MASTER(m);
    m->emcy_isr = isr;
    return 0;
}

static uint16_t do_InstallNMTErrISR(int drv, uint8_t board, uint8_t port, isr_t isr)
{
    MASTER(m);
    m->nmt_isr = isr;
    return 0;
}

/* Events are kept per driver: each driver's Get call takes its own driver's oldest event. */
static int pop_driver_event(struct event *queue, int *count, int drv, struct event *ev)
{
    for (int i = 0; i < *count; i++)
        if (queue[i].drv == drv) {
            *ev = queue[i];
            memmove(queue + i, queue + i + 1, sizeof(struct event) * (*count - i - 1));
            (*count)--;
            return 1;
        }
    return 0;
}

/* ---- EDS: adds the node and installs the PDOs of its [1600subN]..[1A03subN] sections ---- */

static uint16_t do_EDS_Load(int drv, uint8_t board, uint8_t port, uint8_t node, const char *path, uint16_t delay, uint16_t rt, uint8_t bm)
{
    MASTER(m);
    FILE *f = fopen(path, "r");
    if (!f) return 50;
    uint32_t map[8][8] = { { 0 } };
    int count[8] = { 0 }, is_eds = 0, section = -1, sub = -1;
    char line[512];
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        unsigned index, s;
        if (line[0] == '[') {
            section = -1;
            if (!strcasecmp(line, "[DeviceInfo]")) is_eds = 1;
            else if (sscanf(line, "[%4xsub%x]", &index, &s) == 2 && ((index >= 0x1600 && index <= 0x1603) || (index >= 0x1A00 && index <= 0x1A03))) {
                section = (index >= 0x1A00 ? 4 : 0) + (index & 3);
                sub = (int)s;
            }
        } else if (section >= 0 && !strncasecmp(line, "DefaultValue=", 13)) {
            uint32_t v = (uint32_t)strtoul(line + 13, NULL, 0);
            if (sub == 0) count[section] = v > 8 ? 8 : (int)v;
            else if (sub <= 8) map[section][sub - 1] = v;
        }
    }
    fclose(f);
    if (!is_eds) return 51;
    uint16_t ret = add_node(drv, board, port, m, node);
    if (ret) return ret;
    for (int i = 0; i < 8; i++) {
        if (!count[i]) continue;
        uint16_t cobid = (uint16_t)((i < 4 ? 0x200 : 0x180) + 0x100 * (i & 3) + node);
        struct pdo *p = new_pdo(m, node, cobid, i < 4 ? 0 : 1, (uint16_t)((i & 3) + 1));
        if (!p) return 28;
        p->entries = (uint8_t)count[i];
        memcpy(p->map, map[i], sizeof map[i]);
    }
    return 0;
}

/* ---- exports: one body, three driver prefixes ---- */

#define W3(name, decl, call) \
    EXP uint16_t CPM100_##name(uint8_t b UNPAREN decl) { return do_##name(DRV_CPM100, b, 0 UNPAREN call); } \
    EXP uint16_t I7565CPM_##name(uint8_t b UNPAREN decl) { return do_##name(DRV_I7565, b, 0 UNPAREN call); } \
    EXP uint16_t CPM_##name(uint8_t b, uint8_t p UNPAREN decl) { return do_##name(DRV_PISO, b, p UNPAREN call); }

W3(InitMaster, (, uint8_t node, uint8_t baud, uint8_t bm), (, node, baud, bm))
W3(ShutdownMaster, (), ())
W3(SetMasterMode, (, uint8_t mode, uint8_t bm), (, mode, bm))
W3(GetMasterMode, (, uint8_t *mode, uint8_t bm), (, mode, bm))
W3(GetFirmwareVersion, (, uint16_t *ver, uint8_t bm), (, ver, bm))
W3(EDS_Load, (, uint8_t node, const char *path, uint16_t delay, uint16_t rt, uint8_t bm), (, node, path, delay, rt, bm))
W3(AddNode, (, uint8_t node, uint8_t mode, uint16_t delay, uint16_t rt, uint8_t bm), (, node, mode, delay, rt, bm))
W3(RemoveNode, (, uint8_t node, uint8_t bm), (, node, bm))
W3(ScanNode, (, uint8_t s, uint8_t e, uint8_t *list, uint8_t bm), (, s, e, list, bm))
W3(GetNodeList, (, uint8_t *list, uint8_t bm), (, list, bm))
W3(NMTChangeState, (, uint8_t node, uint8_t cmd, uint8_t bm), (, node, cmd, bm))
W3(NMTGetState, (, uint8_t node, uint8_t *state, uint8_t bm), (, node, state, bm))
W3(NMTGuarding, (, uint8_t node, uint16_t guard, uint8_t life, uint8_t bm), (, node, guard, life, bm))
W3(NMTHeartbeat, (, uint8_t node, uint16_t produce, uint16_t consume, uint8_t bm), (, node, produce, consume, bm))
W3(SDOReadData, (, uint8_t node, uint16_t index, uint8_t sub, uint32_t *len, uint8_t *data, uint8_t bm), (, node, index, sub, len, data, bm))
W3(SDOWriteData, (, uint8_t node, uint16_t index, uint8_t sub, uint16_t len, uint8_t *data, uint16_t *rlen, uint8_t *rdata, uint8_t bm), (, node, index, sub, len, data, rlen, rdata, bm))
W3(SDOAbortTransmit, (, uint8_t node, uint16_t index, uint8_t sub, uint32_t code, uint8_t bm), (, node, index, sub, code, bm))
W3(PDOWrite, (, uint16_t cobid, uint8_t offset, uint8_t len, uint8_t *data, uint8_t bm), (, cobid, offset, len, data, bm))
W3(PDORemote, (, uint16_t cobid, uint8_t *len, uint8_t *data, uint8_t bm), (, cobid, len, data, bm))
W3(GetPDOLastData, (, uint16_t cobid, uint8_t *is_new, uint8_t *len, uint8_t *data, uint8_t bm), (, cobid, is_new, len, data, bm))
W3(GetRxPDOID, (, uint8_t node, uint8_t *cnt, uint16_t *list, uint8_t bm), (, node, cnt, list, bm))
W3(GetTxPDOID, (, uint8_t node, uint8_t *cnt, uint16_t *list, uint8_t bm), (, node, cnt, list, bm))
W3(InstallPDO, (, uint8_t node, uint16_t cobid, uint8_t rxtx, uint16_t pdo_no, uint8_t bm), (, node, cobid, rxtx, pdo_no, bm))
W3(DynamicPDO, (, uint8_t node, uint16_t cobid, uint8_t rxtx, uint8_t entry, uint32_t data, uint8_t bm), (, node, cobid, rxtx, entry, data, bm))
W3(RemovePDO, (, uint8_t node, uint16_t cobid, uint8_t entry, uint8_t bm), (, node, cobid, entry, bm))
W3(ChangePDOID, (, uint16_t old_id, uint16_t new_id, uint8_t bm), (, old_id, new_id, bm))
W3(GetPDOMapInfo, (, uint16_t cobid, uint16_t *pdo_no, uint8_t *rxtx, uint8_t *tx_type, uint16_t *timer, uint8_t *cnt, uint32_t *map, uint8_t bm), (, cobid, pdo_no, rxtx, tx_type, timer, cnt, map, bm))
W3(InstallPDO_List, (, uint8_t node, uint16_t cobid, uint8_t rxtx, uint16_t pdo_no, uint8_t tx_type, uint16_t timer, uint8_t use, uint32_t *entries, uint8_t bm), (, node, cobid, rxtx, pdo_no, tx_type, timer, use, entries, bm))
W3(RemovePDO_List, (, uint8_t node, uint16_t cobid, uint8_t entry, uint8_t bm), (, node, cobid, entry, bm))
W3(PDOUseEntry, (, uint16_t cobid, uint8_t entry, uint8_t bm), (, cobid, entry, bm))
W3(PDOTxType, (, uint16_t cobid, uint8_t tx_type, uint8_t bm), (, cobid, tx_type, bm))
W3(PDOEventTimer, (, uint16_t cobid, uint16_t timer, uint8_t bm), (, cobid, timer, bm))
W3(ChangeSYNCID, (, uint8_t node, uint16_t cobid, uint8_t bm), (, node, cobid, bm))
W3(SetSYNC_List, (, uint8_t node, uint16_t cobid, uint8_t bm), (, node, cobid, bm))
W3(GetSYNCID, (, uint8_t node, uint16_t *cobid, uint8_t bm), (, node, cobid, bm))
W3(SendSYNCMsg, (, uint16_t cobid, uint16_t timer, uint32_t times, uint8_t bm), (, cobid, timer, times, bm))
W3(GetCyclicSYNCInfo, (, uint16_t *cobid, uint16_t *timer, uint32_t *times, uint8_t bm), (, cobid, timer, times, bm))
W3(ChangeEMCYID, (, uint8_t node, uint16_t cobid, uint8_t bm), (, node, cobid, bm))
W3(SetEMCY_List, (, uint8_t node, uint16_t cobid, uint8_t bm), (, node, cobid, bm))
W3(GetEMCYID, (, uint8_t node, uint16_t *cobid, uint8_t bm), (, node, cobid, bm))
W3(ReadLastEMCY, (, uint8_t node, uint8_t *is_new, uint8_t *data, uint8_t bm), (, node, is_new, data, bm))
W3(InstallEMCYISR, (, isr_t isr), (, isr))
W3(InstallNMTErrISR, (, isr_t isr), (, isr))

static void set_timeout(int drv, uint8_t board, uint8_t port, uint32_t timeout) { (void)drv; (void)board; (void)port; (void)timeout; }
EXP void CPM100_SetFunctionTimeout(uint8_t b, uint32_t t) { set_timeout(DRV_CPM100, b, 0, t); }
EXP void I7565CPM_SetFunctionTimeout(uint8_t b, uint32_t t) { set_timeout(DRV_I7565, b, 0, t); }
EXP void CPM_SetFunctionTimeout(uint8_t b, uint8_t p, uint32_t t) { set_timeout(DRV_PISO, b, p, t); }

EXP uint16_t CPM100_GetVersion(void) { return 0x0100; }
EXP uint16_t I7565CPM_GetVersion(void) { return 0x0100; }
EXP uint16_t CPM_GetVersion(void) { return 0x0100; }

static uint16_t get_emcy(int drv, uint8_t *board, uint8_t *port, uint8_t *node, uint8_t *data)
{
    struct event ev;
    if (!pop_driver_event(emcy_events, &emcy_count, drv, &ev)) return 15;
    *board = ev.board; if (port) *port = ev.port; *node = ev.node;
    memcpy(data, ev.data, 8);
    return 0;
}

static uint16_t get_nmt_error(int drv, uint8_t *board, uint8_t *port, uint8_t *node, uint8_t *mode)
{
    struct event ev;
    if (!pop_driver_event(nmt_events, &nmt_count, drv, &ev)) return 15;
    *board = ev.board; if (port) *port = ev.port; *node = ev.node; *mode = ev.mode;
    return 0;
}

EXP uint16_t CPM100_GetEMCYData(uint8_t *b, uint8_t *n, uint8_t *d) { return get_emcy(DRV_CPM100, b, NULL, n, d); }
EXP uint16_t I7565CPM_GetEMCYData(uint8_t *b, uint8_t *n, uint8_t *d) { return get_emcy(DRV_I7565, b, NULL, n, d); }
EXP uint16_t CPM_GetEMCYData(uint8_t *b, uint8_t *p, uint8_t *n, uint8_t *d) { return get_emcy(DRV_PISO, b, p, n, d); }
EXP uint16_t CPM100_GetNMTError(uint8_t *b, uint8_t *n, uint8_t *m) { return get_nmt_error(DRV_CPM100, b, NULL, n, m); }
EXP uint16_t I7565CPM_GetNMTError(uint8_t *b, uint8_t *n, uint8_t *m) { return get_nmt_error(DRV_I7565, b, NULL, n, m); }
EXP uint16_t CPM_GetNMTError(uint8_t *b, uint8_t *p, uint8_t *n, uint8_t *m) { return get_nmt_error(DRV_PISO, b, p, n, m); }

/* ---- board enumeration ---- */

static struct board *nth_board(int drv, int nth)
{
    load_bus();
    for (int i = 0; i < n_boards; i++)
        if (boards[i].drv == drv && nth-- == 0) return &boards[i];
    return NULL;
}

static uint16_t count_boards(int drv)
{
    uint16_t n = 0;
    while (nth_board(drv, n)) n++;
    return n;
}

EXP uint16_t CPM_TotalBoard(void) { return count_boards(DRV_PISO); }
EXP uint16_t CPM_GetCANDriverVer(void) { return 0x0100; }
EXP uint16_t CPM_GetCardPortNum(uint8_t board, uint8_t *ports)
{
    struct board *b = find_board(DRV_PISO, board);
    if (!b) return 3;
    *ports = (uint8_t)b->ports;
    return 0;
}

/* ---- cm100: CM100-family boards (CPM100 and CM100 lines of the bus file), their two ports wired
 * together: a frame sent on one port is received on the other; DPRAM is memory per port; cyclic
 * messages are a table with handles ---- */

struct frame { uint8_t mode, rtr, len; uint32_t id; uint8_t data[8]; uint64_t time; };
struct cmport {
    uint32_t acc_code, acc_mask; uint8_t baud;
    struct frame rx[64]; int rx_count;
    uint8_t dpram[0x2000];
    struct { int used, enabled; struct frame msg; uint32_t period, times; } cyclic[16];
};
static struct cmport cmports[64][2];
static int cm_active[64];

static int cm_board(uint8_t number)
{
    load_bus();
    for (int i = 0; i < n_boards; i++)
        if ((boards[i].drv == DRV_CM100 || boards[i].drv == DRV_CPM100) && boards[i].number == number) return i;
    return -1;
}

/* Finds an active board's port (1-based); sets *err to 3, 2 or 4 when there is none. */
static struct cmport *cm_port(uint8_t number, uint8_t port, uint16_t *err)
{
    int i = cm_board(number);
    *err = i < 0 ? 3 : !cm_active[i] ? 2 : (port < 1 || port > boards[i].ports || port > 2) ? 4 : 0;
    return *err ? NULL : &cmports[i][port - 1];
}

static uint16_t cm_count(int drv_a, int drv_b)
{
    return (uint16_t)(count_boards(drv_a) + (drv_b >= 0 ? count_boards(drv_b) : 0));
}

static uint16_t cm_switch_no(int drv, uint8_t nth, uint8_t *number)
{
    struct board *b = nth_board(drv, nth);
    if (!b) return 3;
    *number = (uint8_t)b->number;
    return 0;
}

EXP uint16_t CM100_GetDllVersion(void) { return 0x0100; }
EXP uint16_t CM100_TotalBoard(void) { return cm_count(DRV_CM100, DRV_CPM100); }
EXP uint16_t CM100_TotalCM100Board(void) { return cm_count(DRV_CM100, -1); }
EXP uint16_t CM100_TotalCPM100Board(void) { return cm_count(DRV_CPM100, -1); }
EXP uint16_t CM100_GetCM100BoardSwitchNo(uint8_t nth, uint8_t *number) { return cm_switch_no(DRV_CM100, nth, number); }
EXP uint16_t CM100_GetCPM100BoardSwitchNo(uint8_t nth, uint8_t *number) { return cm_switch_no(DRV_CPM100, nth, number); }

EXP uint16_t CM100_GetCardPortNum(uint8_t number, uint8_t *ports)
{
    int i = cm_board(number);
    if (i < 0) return 3;
    *ports = (uint8_t)boards[i].ports;
    return 0;
}

EXP uint16_t CM100_GetBoardInf(uint8_t number, uint32_t *vid, uint32_t *did, uint32_t *svid, uint32_t *sdid, uint32_t *saux, uint32_t *irq)
{
    int i = cm_board(number);
    if (i < 0) return 3;
    *vid = 0x10B5; *did = 0x9050; *svid = 0x2129; *sdid = boards[i].drv == DRV_CPM100 ? 0x0100 : 0x0200;
    *saux = (uint32_t)boards[i].number; *irq = (uint32_t)(10 + i);
    return 0;
}

EXP uint16_t CM100_ActiveBoard(uint8_t number)
{
    int i = cm_board(number);
    if (i < 0) return 3;
    if (!cm_active[i]) memset(cmports[i], 0, sizeof cmports[i]);
    cm_active[i] = 1;
    return 0;
}

EXP uint16_t CM100_CloseBoard(uint8_t number)
{
    int i = cm_board(number);
    if (i < 0) return 3;
    cm_active[i] = 0;
    return 0;
}

EXP uint16_t CM100_ConfigWithoutStruct(uint8_t number, uint8_t port, uint32_t code, uint32_t mask, uint8_t baud, uint8_t bt0, uint8_t bt1)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    p->acc_code = code; p->acc_mask = mask; p->baud = baud;
    p->rx_count = 0;
    return 0;
}

EXP uint16_t CM100_SendWithoutStruct(uint8_t number, uint8_t port, uint8_t mode, uint32_t id, uint8_t rtr, uint8_t len, uint8_t *data)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    if (len > 8) len = 8;
    struct cmport *other = &cmports[cm_board(number)][port == 1 ? 1 : 0];
    if (other->rx_count == 64) return 22;
    struct timespec ts; clock_gettime(CLOCK_MONOTONIC, &ts);
    struct frame *f = &other->rx[other->rx_count++];
    *f = (struct frame){ mode, rtr, len, id, { 0 }, (uint64_t)ts.tv_sec * 1000000 + ts.tv_nsec / 1000 };
    memcpy(f->data, data, len);
    return 0;
}

EXP uint16_t CM100_RxMsgCount(uint8_t number, uint8_t port)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    return p ? (uint16_t)p->rx_count : 0;
}

EXP uint16_t CM100_ReceiveWithoutStruct(uint8_t number, uint8_t port, uint8_t *mode, uint32_t *id, uint8_t *rtr, uint8_t *len, uint8_t *data, uint32_t *upper, uint32_t *lower)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    if (p->rx_count == 0) return 21;
    struct frame f = p->rx[0];
    memmove(p->rx, p->rx + 1, sizeof(struct frame) * (--p->rx_count));
    *mode = f.mode; *id = f.id; *rtr = f.rtr; *len = f.len;
    memcpy(data, f.data, f.len);
    *upper = (uint32_t)(f.time >> 32); *lower = (uint32_t)f.time;
    return 0;
}

EXP uint16_t CM100_DPRAMWriteMultiByte(uint8_t number, uint8_t port, uint16_t address, uint8_t *data, uint16_t count)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    if (address + count > (int)sizeof p->dpram) return 25;
    memcpy(p->dpram + address, data, count);
    return 0;
}

EXP uint16_t CM100_DPRAMReadMultiByte(uint8_t number, uint8_t port, uint16_t address, uint8_t *data, uint16_t count)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    if (address + count > (int)sizeof p->dpram) return 25;
    memcpy(data, p->dpram + address, count);
    return 0;
}

EXP uint16_t CM100_AddCyclicTxMsg(uint8_t number, uint8_t port, uint8_t mode, uint32_t id, uint8_t rtr, uint8_t len, uint8_t *data, uint32_t period, uint32_t times, uint8_t *handle)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    for (int h = 0; h < 16; h++)
        if (!p->cyclic[h].used) {
            p->cyclic[h].used = 1; p->cyclic[h].enabled = 0;
            p->cyclic[h].msg = (struct frame){ mode, rtr, len > 8 ? 8 : len, id, { 0 }, 0 };
            memcpy(p->cyclic[h].msg.data, data, p->cyclic[h].msg.len);
            p->cyclic[h].period = period; p->cyclic[h].times = times;
            *handle = (uint8_t)h;
            return 0;
        }
    return 24;
}

static uint16_t cm_cyclic(uint8_t number, uint8_t port, uint8_t handle, int used, int enabled)
{
    uint16_t err; struct cmport *p = cm_port(number, port, &err);
    if (!p) return err;
    if (handle >= 16 || !p->cyclic[handle].used) return 24;
    p->cyclic[handle].used = used;
    p->cyclic[handle].enabled = enabled;
    return 0;
}

EXP uint16_t CM100_EnableCyclicTxMsg(uint8_t number, uint8_t port, uint8_t handle) { return cm_cyclic(number, port, handle, 1, 1); }
EXP uint16_t CM100_DisableCyclicTxMsg(uint8_t number, uint8_t port, uint8_t handle) { return cm_cyclic(number, port, handle, 1, 0); }
EXP uint16_t CM100_DeleteCyclicTxMsg(uint8_t number, uint8_t port, uint8_t handle) { return cm_cyclic(number, port, handle, 0, 0); }

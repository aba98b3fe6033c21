// Stand-in for the label scales' transfer libraries (TransferEth.dll, TransferEth_bcom.dll,
// DB3API.dll, Dibalscop.dll, rtscaledrv.dll, DJScale.dll, YJYScale.dll): Mono maps each DLL name
// to this libscaletools.so (zaldalin.autoweight.exe.config). Each call reads the files or records
// the driver handed over, keeps what every scale received under <program folder>/scales/
// (brand-ip[-no].txt, the scale's goods memory), and reports per scale the way the driver reads it.
// 托利多 and 容大 send only to a scale that answers at its address (stubs/ScaleTools/labelscale.c).
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <unistd.h>

// Windows paths come with backslashes
void fixpath(char *p) { for (; *p; p++) if (*p == '\\') *p = '/'; }

char *slurp(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *b = malloc(n + 2);
    n = fread(b, 1, n, f);
    b[n] = b[n + 1] = 0;
    fclose(f);
    if (len) *len = n;
    return b;
}

void dirof(const char *path, char *dir)
{
    strcpy(dir, path);
    char *s = strrchr(dir, '/');
    if (s) *s = 0; else strcpy(dir, ".");
}

// non-empty lines of a text
int records(const char *t)
{
    int n = 0, c = 0;
    if (t && strncmp(t, "\xEF\xBB\xBF", 3) == 0) t += 3;   // UTF-8 BOM
    for (; t && *t; t++) {
        if (*t == '\n') { n += c; c = 0; }
        else if (*t != '\r' && *t != ' ') c = 1;
    }
    return n + c;
}

// the scale's memory: what it was last sent
int keep(const char *dir, const char *name, const char *data, long len)
{
    char p[2048];
    snprintf(p, sizeof p, "%s/scales", dir);
    mkdir(p, 0755);
    snprintf(p, sizeof p, "%s/scales/%s.txt", dir, name);
    FILE *f = fopen(p, "wb");
    if (!f) return -1;
    fwrite(data, 1, len, f);
    fclose(f);
    return 0;
}

// 0 when a scale answers a TCP connect at ip:port within two seconds, else -1
static int reach(const char *ip, int port)
{
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(port) };
    if (inet_pton(AF_INET, ip, &a.sin_addr) != 1) return -1;
    int s = socket(AF_INET, SOCK_STREAM | SOCK_NONBLOCK, 0), e = -1;
    socklen_t l = sizeof e;
    struct pollfd p = { s, POLLOUT, 0 };
    if (connect(s, (struct sockaddr *)&a, sizeof a) == 0) e = 0;
    else if (errno == EINPROGRESS && poll(&p, 1, 2000) == 1) getsockopt(s, SOL_SOCKET, SO_ERROR, &e, &l);
    close(s);
    return e == 0 ? 0 : -1;
}

// value of key= inside [section] of an ini text ("" when absent)
static void ini(const char *t, const char *section, const char *key, char *out, int size)
{
    char h[128];
    snprintf(h, sizeof h, "[%s]", section);
    *out = 0;
    const char *s = t ? strstr(t, h) : NULL;
    if (!s) return;
    size_t kl = strlen(key);
    for (s = strchr(s, '\n'); s && s[1] && s[1] != '['; s = strchr(s + 1, '\n')) {
        if (strncmp(s + 1, key, kl) == 0 && s[1 + kl] == '=') {
            int n = strcspn(s + 2 + kl, "\r\n");
            if (n >= size) n = size - 1;
            memcpy(out, s + 2 + kl, n);
            out[n] = 0;
            return;
        }
    }
}

// ---- 托利多: Transfer_Ethernet(scaleconfig.ini); first line the goods file, then scale numbers;
// addresses in scaleaddress.ini; writes resultlog.ini (header, then no=SUCCEED or the fault)
int Transfer_Ethernet(const char *config)
{
    char cfg[1024], dir[1024], p[2048], ip[64], port[16], name[128];
    snprintf(cfg, sizeof cfg, "%s", config);
    fixpath(cfg);
    dirof(cfg, dir);
    char *c = slurp(cfg, NULL);
    if (!c) return -1;
    snprintf(p, sizeof p, "%s/scaleaddress.ini", dir);
    char *addr = slurp(p, NULL);
    char *save, *line = strtok_r(c, "\r\n", &save);
    snprintf(p, sizeof p, "%s/%s", dir, line ? line : "");
    long len = 0;
    char *goods = slurp(p, &len);
    snprintf(p, sizeof p, "%s/resultlog.ini", dir);
    FILE *r = fopen(p, "w");
    fprintf(r, "[RESULT]\n");
    int ok = 0;
    while ((line = strtok_r(NULL, "\r\n", &save))) {
        ini(addr, line, "ip", ip, sizeof ip);
        ini(addr, line, "port", port, sizeof port);
        if (!*ip) fprintf(r, "%s=NO ADDRESS\n", line);
        else if (reach(ip, atoi(port)) != 0) fprintf(r, "%s=CONNECT FAILED\n", line);
        else if (records(goods) == 0) fprintf(r, "%s=NO PLU\n", line);
        else {
            snprintf(name, sizeof name, "tuoliduo-%s-%s", ip, line);
            fprintf(r, "%s=%s\n", line, keep(dir, name, goods, len) == 0 ? "SUCCEED" : "WRITE ERROR");
            ok++;
        }
    }
    fclose(r);
    free(c); free(addr); free(goods);
    return ok;
}

// UTF-16 (CharSet.Unicode) to UTF-8
static void utf8(const uint16_t *w, char *o, int size)
{
    char *e = o + size - 4;
    for (; *w && o < e; w++) {
        if (*w < 0x80) *o++ = *w;
        else if (*w < 0x800) { *o++ = 0xC0 | *w >> 6; *o++ = 0x80 | (*w & 0x3F); }
        else { *o++ = 0xE0 | *w >> 12; *o++ = 0x80 | (*w >> 6 & 0x3F); *o++ = 0x80 | (*w & 0x3F); }
    }
    *o = 0;
}

// ---- 数衡: DB3DownloadPLUSimple(task, result); task [DownloadDefine] lines ip=goods file;
// result lines ip=text
void DB3DownloadPLUSimple(const uint16_t *wtask, const uint16_t *wresult)
{
    char task[1024], result[1024], dir[1024], name[128];
    utf8(wtask, task, sizeof task);
    utf8(wresult, result, sizeof result);
    fixpath(task); fixpath(result);
    dirof(task, dir);
    char *t = slurp(task, NULL), *save, *line;
    if (!t) t = strdup("");
    char tmp[1100];
    snprintf(tmp, sizeof tmp, "%s.tmp", result);
    FILE *r = fopen(tmp, "w");
    int down = 0;
    for (line = strtok_r(t, "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
        if (*line == '[') { down = strcmp(line, "[DownloadDefine]") == 0; continue; }
        char *eq = strchr(line, '=');
        if (!down || !eq) continue;
        *eq = 0;
        fixpath(eq + 1);
        long len = 0;
        char *goods = slurp(eq + 1, &len);
        snprintf(name, sizeof name, "shuheng-%s", line);
        if (!goods) fprintf(r, "%s=文件不存在\n", line);
        else if (records(goods) == 0) fprintf(r, "%s=无商品\n", line);
        else fprintf(r, "%s=%s\n", line, keep(dir, name, goods, len) == 0 ? "下传成功" : "写入失败");
        free(goods);
    }
    fclose(r);
    free(t);
    rename(tmp, result);
}

// folder of this library (the program folder, where the vendor DLLs sit)
static void libdir(char *dir)
{
    Dl_info d;
    dladdr((void *)libdir, &d);
    dirof(d.dli_fname, dir);
}

// ---- 迪宝: DataSend() reads dibalscopScales.ini and dibalscopItems.txt (UTF-16) beside the DLL;
// returns a malloc'ed report (the marshaller frees it)
char *DataSend(void)
{
    char dir[1024], p[2048], sec[16], ip[64], no[32], name[128], num[8], out[1024] = "";
    libdir(dir);
    snprintf(p, sizeof p, "%s/dibalscopScales.ini", dir);
    char *cfg = slurp(p, NULL);
    snprintf(p, sizeof p, "%s/dibalscopItems.txt", dir);
    long len = 0;
    char *items = slurp(p, &len);
    int n = 0;
    for (long i = 0; items && i + 1 < len; i += 2) if (items[i] == '\n' && items[i + 1] == 0) n++;
    ini(cfg, "config", "scales", num, sizeof num);
    for (int s = 1; s <= atoi(num); s++) {
        snprintf(sec, sizeof sec, "scale%02d", s);
        ini(cfg, sec, "IpAddress", ip, sizeof ip);
        ini(cfg, sec, "MasterAddress", no, sizeof no);
        snprintf(name, sizeof name, "dibao-%s-%s", ip, no);
        snprintf(out + strlen(out), sizeof out - strlen(out), "%s=%s;", no,
                 !items ? "NO FILE" : n == 0 ? "NO ITEMS" : keep(dir, name, items, len) == 0 ? "OK" : "ERROR");
    }
    free(cfg); free(items);
    return strdup(out);
}

// ---- 容大: connect by ip (the driver takes no port: the scale answers on 5001), PLU clusters of
// four records, disconnect stores what the scale holds
#pragma pack(push, 1)
typedef struct {
    char *Name; int32_t LFCode; char *Code;
    int32_t BarCode, UnitPrice, WeightUnit, Deptment; double Tare;
    int32_t ShlefTime, PackageType; double PackageWeight; int32_t Tolerance;
    uint8_t Message1, Reserved; int16_t Reserved1;
    uint8_t Message2, Reserved2, MultiLabel, Rebate; int32_t Account;
} RongDaPLU;
#pragma pack(pop)

static char rd_ip[64] = "", rd_dir[1024];
static struct { int code; char line[256]; } rd_plu[4096];
static int rd_n;

int rtscaleConnectEx(const char *lfzk, const char *cfg, const char *ip)
{
    if (!ip || reach(ip, 5001) != 0) return -1;
    snprintf(rd_ip, sizeof rd_ip, "%s", ip);
    snprintf(rd_dir, sizeof rd_dir, "%s", lfzk);
    fixpath(rd_dir);
    dirof(rd_dir, rd_dir);
    rd_n = 0;
    return 0;
}

int rtscaleTransferPLUCluster(RongDaPLU *plu)
{
    if (!*rd_ip) return -1;
    int n = 0;
    for (int i = 0; i < 4; i++) {
        if (plu[i].LFCode <= 0 || !plu[i].Name) continue;
        int k = 0;
        while (k < rd_n && rd_plu[k].code != plu[i].LFCode) k++;
        if (k == rd_n) { if (rd_n == 4096) return -2; rd_n++; }
        rd_plu[k].code = plu[i].LFCode;
        snprintf(rd_plu[k].line, 256, "%d,%s,%s,%d,%d,%d,%d\n", plu[i].LFCode, plu[i].Code ? plu[i].Code : "",
                 plu[i].Name, plu[i].UnitPrice, plu[i].WeightUnit, plu[i].Deptment, plu[i].ShlefTime);
        n++;
    }
    return n;
}

int rtscaleDisConnectEx(const char *ip)
{
    if (!*rd_ip || strcmp(ip, rd_ip)) return -1;
    char name[128], *all = malloc(rd_n * 256 + 1), *buf = all;
    *buf = 0;
    for (int k = 0; k < rd_n; k++) buf = stpcpy(buf, rd_plu[k].line);
    snprintf(name, sizeof name, "rongda-%s", rd_ip);
    *rd_ip = 0;
    int r = keep(rd_dir, name, all, buf - all);
    free(all);
    return r;
}

// ---- 顶尖 / 壹加壹: send one goods file to one scale; returns the records taken, below 0 on fault
static int download(const char *brand, const char *ip, const char *file, int header)
{
    char path[1024], dir[1024], name[128];
    snprintf(path, sizeof path, "%s", file);
    fixpath(path);
    dirof(path, dir);
    long len = 0;
    char *goods = slurp(path, &len);
    if (!goods) return -1;
    int n = records(goods) - header;
    snprintf(name, sizeof name, "%s-%s", brand, ip);
    if (n > 0 && keep(dir, name, goods, len) != 0) n = -2;
    free(goods);
    return n;
}

int DJ_DownloadPLU(const char *ip, const char *file) { return download("dingjian", ip, file, 1); }
int YJY_DownloadPLU(const char *ip, const char *file) { return download("yijiayi", ip, file, 0); }

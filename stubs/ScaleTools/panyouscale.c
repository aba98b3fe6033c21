// Stand-in for the 胖柚AI scale's goods table, served over HTTP on 127.0.0.1:2405:
// POST /table/goods takes CSV (a header line, then one line per goods item, goodsid first) and
// adds or replaces the rows by goodsid; GET /table/goods returns the table's header and the rows it
// holds, in the table's own column order (goodsid field 0, price field 9).
#include <arpa/inet.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

// the table's columns; a posted line's values are placed by the names of the posted header
static const char cols[] = "goodsid,goodsname,unit,typeid,subtypeid,item_no,deptid,groupid,barcode,price,"
    "max_price,price_model,label_no,barcode_type,price_variable,discountable,shelflife,other_name,label2_no,"
    "barcode2_type,sale_days,pack_days,tare,ice_content,extra_no,trace_no,spell2,pack_date,pack_date_unit,"
    "shelflife_unit,best_date_unit,print_pack_date,print_shelflife,print_best_date,price2,price3,price4,tare_no";
#define NCOLS 38
static int at[NCOLS];   // table column i is field at[i] of the posted lines, -1 when not posted
static char *rows[10000];
static int nrows;

static void header(char *line)
{
    char *names[64], *f, *c = strdup(cols), *s = c;
    int n = 0;
    while (n < 64 && (f = strsep(&line, ","))) names[n++] = f;
    for (int i = 0; (f = strsep(&s, ",")); i++) {
        at[i] = -1;
        for (int k = 0; k < n; k++) if (strcmp(names[k], f) == 0) at[i] = k;
    }
    free(c);
}

// adds or replaces by goodsid a posted line, put in the table's column order
static void put(char *line)
{
    char *v[64], *f, *out = malloc(strlen(line) + NCOLS + 1), *o = out;
    int n = 0;
    while (n < 64 && (f = strsep(&line, ","))) v[n++] = f;
    for (int i = 0; i < NCOLS; i++) o += sprintf(o, i ? ",%s" : "%s", at[i] >= 0 && at[i] < n ? v[at[i]] : "");
    size_t k = strcspn(out, ",");
    int i = 0;
    while (i < nrows && !(strncmp(rows[i], out, k) == 0 && rows[i][k] == ',')) i++;
    if (i == nrows) { if (nrows == 10000) { free(out); return; } nrows++; } else free(rows[i]);
    rows[i] = out;
}

static void reply(int c, const char *status, const char *body)
{
    char h[256];
    int n = snprintf(h, sizeof h, "HTTP/1.1 %s\r\nContent-Type: text/csv; charset=utf-8\r\n"
                     "Content-Length: %zu\r\nConnection: close\r\n\r\n", status, strlen(body));
    write(c, h, n);
    write(c, body, strlen(body));
}

int main(void)
{
    int s = socket(AF_INET, SOCK_STREAM, 0), one = 1;
    setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(2405) };
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (bind(s, (struct sockaddr *)&a, sizeof a) || listen(s, 8)) { perror("panyouscale"); return 1; }
    for (;;) {
        int c = accept(s, NULL, NULL);
        if (c < 0) continue;
        size_t cap = 65536, len = 0, need = 0;
        char *b = malloc(cap), *body = NULL;
        for (;;) {
            if (len + 4096 > cap) b = realloc(b, cap *= 2);
            ssize_t r = read(c, b + len, cap - len - 1);
            if (r <= 0) break;
            len += r;
            b[len] = 0;
            if (!body && (body = strstr(b, "\r\n\r\n"))) {
                body += 4;
                char *cl = strcasestr(b, "Content-Length:");
                need = (body - b) + (cl && cl < body ? strtoul(cl + 15, NULL, 10) : 0);
                if (strcasestr(b, "100-continue")) write(c, "HTTP/1.1 100 Continue\r\n\r\n", 25);
            }
            if (body && len >= need) break;
        }
        if (body && strncmp(b, "POST /table/goods", 17) == 0) {
            char *save, *line = strtok_r(body, "\r\n", &save);
            if (line) header(line);
            int n = 0;
            while ((line = strtok_r(NULL, "\r\n", &save))) { put(line); n++; }
            char msg[64];
            snprintf(msg, sizeof msg, "{\"code\":0,\"count\":%d}", n);
            reply(c, "200 OK", msg);
        } else if (body && strncmp(b, "GET /table/goods", 16) == 0) {
            size_t total = sizeof cols + 1;
            for (int i = 0; i < nrows; i++) total += strlen(rows[i]) + 1;
            char *out = malloc(total), *o = out;
            o += sprintf(o, "%s\n", cols);
            for (int i = 0; i < nrows; i++) o += sprintf(o, "%s\n", rows[i]);
            reply(c, "200 OK", out);
            free(out);
        } else reply(c, "404 Not Found", "");
        free(b);
        close(c);
    }
}

// Stand-in for dhbzdnplu.exe, the 大华 scales' PLU download tool: reads dhip.ini (ip<TAB>3 per
// scale) and dhplupathname.ini (_PLU_PATH_ goods file) from its own folder, keeps the goods each
// scale received under scales/dahua-<ip>.txt, writes dhresult.txt (ip=OK or the fault) and exits
// with the number of scales that failed.
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

void fixpath(char *p);
char *slurp(const char *path, long *len);
void dirof(const char *path, char *dir);
int records(const char *t);
int keep(const char *dir, const char *name, const char *data, long len);

int main(void)
{
    char exe[1024] = "", dir[1024], p[2048], name[128];
    if (readlink("/proc/self/exe", exe, sizeof exe - 1) < 0) return 99;
    dirof(exe, dir);
    snprintf(p, sizeof p, "%s/dhplupathname.ini", dir);
    char *pp = slurp(p, NULL), *file = pp ? strstr(pp, "_PLU_PATH_ ") : NULL;
    long len = 0;
    char *goods = NULL;
    if (file) {
        file += 11;
        file[strcspn(file, "\r\n")] = 0;
        fixpath(file);
        goods = slurp(file, &len);
    }
    snprintf(p, sizeof p, "%s/dhip.ini", dir);
    char *ips = slurp(p, NULL), *save, *line;
    snprintf(p, sizeof p, "%s/dhresult.txt", dir);
    FILE *r = fopen(p, "w");
    int bad = 0;
    for (line = ips ? strtok_r(ips, "\r\n", &save) : NULL; line; line = strtok_r(NULL, "\r\n", &save)) {
        line[strcspn(line, "\t")] = 0;
        snprintf(name, sizeof name, "dahua-%s", line);
        const char *res = !goods ? "NO FILE" : records(goods) == 0 ? "NO PLU" : keep(dir, name, goods, len) == 0 ? "OK" : "ERROR";
        fprintf(r, "%s=%s\n", line, res);
        bad += strcmp(res, "OK") != 0;
    }
    fclose(r);
    return bad;
}

/* Stands in for aipsys.dll, the native licence library cArmadilloHelper binds by ordinal ("#n"): it always refuses.
   No key is ever installed or valid; the trial runs TRIAL_DAYS from the first start, kept in $AIPSYS_STORE (else ~/.aipsys). */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#define TRIAL_DAYS 30
#define EXPORT(ret, name, n, args) ret name args __asm__("\"#" #n "\""); ret name args

static const char *store(void)
{
    static char p[4096];
    const char *s = getenv("AIPSYS_STORE"), *h = getenv("HOME");
    if (s) return s;
    snprintf(p, sizeof p, "%s/.aipsys", h ? h : ".");
    return p;
}

/* reads (or, at the first start, writes) the first start time and the expired mark */
static void load(long *first, int *expired)
{
    FILE *f = fopen(store(), "r");
    *expired = 0;
    if (!f || fscanf(f, "%ld %d", first, expired) < 1) {
        if (f) fclose(f);
        *first = (long)time(0);
        if ((f = fopen(store(), "w"))) fprintf(f, "%ld 0\n", *first);
    }
    if (f) fclose(f);
}

/* days since the first start; a clock set back a day or more before it counts as the whole period used */
static int used(int *expired)
{
    long first, d;
    load(&first, expired);
    d = ((long)time(0) - first) / 86400;
    return d < 0 ? TRIAL_DAYS : (int)d;
}

EXPORT(int, GetDaysUsed, 8, (void)) { int e; return used(&e); }
EXPORT(int, GetInstallDays, 11, (void)) { return TRIAL_DAYS; }

EXPORT(int, GetDaysLeft, 29, (void))
{
    int e, left = TRIAL_DAYS - used(&e);
    return e || left < 0 ? 0 : left;
}

/* 648973 evaluation period remaining, 181991 evaluation expired */
EXPORT(int, GetExpiredStatus, 34, (void)) { return GetDaysLeft() > 0 ? 648973 : 181991; }

EXPORT(int, SetExpire, 35, (void))
{
    long first; int e; FILE *f;
    load(&first, &e);
    if ((f = fopen(store(), "w"))) { fprintf(f, "%ld 1\n", first); fclose(f); }
    return 0;
}

EXPORT(int, IsProductKeyInstalled, 32, (void)) { return 0; }
EXPORT(int, InstallProductKey, 31, (const void *key)) { return 0; }
EXPORT(int, VerifyProductKey, 33, (const void *key)) { return 0; }
EXPORT(int, InstallProduct, 22, (void *info, void *reserved)) { return 0; }

/* Stands in for aipsys.dll, the native licence library cArmadilloHelper binds by ordinal ("#n"): it refuses everything,
   the trial included. No key is ever installed or valid, no day is left, the whole period is used and the evaluation
   has expired; it keeps no store. */
#define TRIAL_DAYS 30
#define EXPORT(ret, name, n, args) ret name args __asm__("\"#" #n "\""); ret name args

EXPORT(int, GetDaysUsed, 8, (void)) { return TRIAL_DAYS; }
EXPORT(int, GetInstallDays, 11, (void)) { return TRIAL_DAYS; }
EXPORT(int, GetDaysLeft, 29, (void)) { return 0; }

/* 181991: evaluation version expired */
EXPORT(int, GetExpiredStatus, 34, (void)) { return 181991; }
EXPORT(int, SetExpire, 35, (void)) { return 0; }

EXPORT(int, IsProductKeyInstalled, 32, (void)) { return 0; }
EXPORT(int, InstallProductKey, 31, (const void *key)) { return 0; }
EXPORT(int, VerifyProductKey, 33, (const void *key)) { return 0; }
EXPORT(int, InstallProduct, 22, (void *info, void *reserved)) { return 0; }

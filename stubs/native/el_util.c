/* Stub (not part of the program): stand-in for the licence library el_util.dll, which can't be
 * had here. It has the six functions that 005's ElNativeMethods declares and refuses every call:
 * no location is set, no feature is checked out, put back or rechecked, and el_message tells so.
 * Built as libel_util.so next to the program by Program/Program.csproj (cc), and mapped for Mono
 * by the dllmap in Program/App.config. Nothing here grants a licence. */
#include <string.h>

#define REFUSED 1

static const char refusal[] = "el_util stand-in: no licence can be had here; the check refuses.";

int el_init_location(const char *location, const char *product) { (void)location; (void)product; return REFUSED; }

int el_get(const char *feature, const char *version, int count, const char *options, char *result)
{
    (void)feature; (void)version; (void)count; (void)options;
    if (result) result[0] = '\0';
    return REFUSED;
}

int el_put(const char *feature) { (void)feature; return REFUSED; }

int el_recheck(const char *feature, char *result) { (void)feature; if (result) result[0] = '\0'; return REFUSED; }

/* The caller's buffer is a StringBuilder of 1024 characters (ElNativeMethods). */
int el_message(char *message) { if (message) strcpy(message, refusal); return REFUSED; }

int el_clean(void) { return REFUSED; }

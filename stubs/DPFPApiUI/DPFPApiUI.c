/*
 * Stand-in for DPFPApiUI.DLL, the suite's native authentication dialog and secure store, which
 * can't be had here. It exports the nine functions that ElvaLin.LanviRioDPFPApiUI imports.
 *
 * The store is the folder named by the environment variable DPFPAPIUI_STORE:
 *   <store>/<user>/password        the user's password, on the first line
 *   <store>/<user>/policy          optional: the user's policy, one credential mask per line
 *   <store>/<user>/secrets/<name>  the bytes of the secret <name>
 * The "dialog" prints the caption and text to standard error and reads the typed password as
 * one line from standard input; an empty line or the end of input is Cancel. The password meets
 * a policy item that asks for the password bit (0x1) alone; on success the authenticated
 * credentials are that bit. An empty user name stands for the logged-on user.
 */
#include <dirent.h>
#include <errno.h>
#include <pwd.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t HRESULT;

#define S_OK 0u
#define ERROR_CANCELLED 0x800704C7u
#define E_UNKNOWN_USER 0x80DF0001u
#define E_WRONG_PASSWORD 0x80DF0002u
#define E_POLICY_NOT_MET 0x80DF0003u
#define E_NO_SECRET 0x80DF0004u
#define E_NOT_IDENTIFIED 0x80DF0005u
#define E_STORE 0x80DF0006u
#define CRED_PASSWORD 0x1

static const struct { HRESULT hr; const char *text; } messages[] = {
    { E_UNKNOWN_USER, "The user is not known." },
    { E_WRONG_PASSWORD, "The password is wrong." },
    { E_POLICY_NOT_MET, "The credentials do not meet the authentication policy." },
    { E_NO_SECRET, "The secret does not exist." },
    { E_NOT_IDENTIFIED, "No user has these credentials." },
    { E_STORE, "The secure store can't be read or written." },
};

/* UTF-16 (BMP) to UTF-8; a NULL string gives an empty one. */
static void to_utf8(const WCHAR *w, char *out, size_t size)
{
    size_t n = 0;
    for (; w && *w && n + 4 < size; w++) {
        if (*w < 0x80) {
            out[n++] = (char)*w;
        } else if (*w < 0x800) {
            out[n++] = (char)(0xC0 | (*w >> 6));
            out[n++] = (char)(0x80 | (*w & 0x3F));
        } else {
            out[n++] = (char)(0xE0 | (*w >> 12));
            out[n++] = (char)(0x80 | ((*w >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (*w & 0x3F));
        }
    }
    out[n] = 0;
}

/* A UTF-8 string as a UTF-16 buffer that LanviRioBufferFree releases. */
static WCHAR *to_utf16(const char *s)
{
    WCHAR *w = malloc((strlen(s) + 1) * sizeof(WCHAR)), *p = w;
    const unsigned char *c = (const unsigned char *)s;
    while (*c) {
        if (*c < 0x80) {
            *p++ = *c++;
        } else if (*c < 0xE0 && c[1]) {
            *p++ = (WCHAR)(((c[0] & 0x1F) << 6) | (c[1] & 0x3F));
            c += 2;
        } else if (c[1] && c[2]) {
            *p++ = (WCHAR)(((c[0] & 0x0F) << 12) | ((c[1] & 0x3F) << 6) | (c[2] & 0x3F));
            c += 3;
        } else {
            break;
        }
    }
    *p = 0;
    return w;
}

static void user_name(const WCHAR *w, char *out, size_t size)
{
    to_utf8(w, out, size);
    if (!*out) {
        struct passwd *pw = getpwuid(getuid());
        snprintf(out, size, "%s", pw ? pw->pw_name : "");
    }
}

static void store_path(char *out, size_t size, const char *user, const char *file)
{
    const char *store = getenv("DPFPAPIUI_STORE");
    snprintf(out, size, "%s/%s/%s", store ? store : ".", user, file);
}

/* Reads a whole file; NULL when it can't be read. */
static char *read_file(const char *path, long *length)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *data = malloc(n + 1);
    if (fread(data, 1, n, f) != (size_t)n) n = 0;
    data[n] = 0;
    fclose(f);
    if (length) *length = n;
    return data;
}

/* The user's stored policy items, or none. */
static int read_policy(const char *user, int64_t **items)
{
    char path[4096];
    store_path(path, sizeof path, user, "policy");
    char *text = read_file(path, NULL);
    int count = 0;
    *items = NULL;
    if (!text) return 0;
    for (char *line = strtok(text, "\r\n"); line; line = strtok(NULL, "\r\n")) {
        if (!*line) continue;
        *items = realloc(*items, (count + 1) * sizeof(int64_t));
        (*items)[count++] = strtoll(line, NULL, 0);
    }
    free(text);
    return count;
}

/* Checks the typed password of one user against the store and the policy. */
static HRESULT check_user(const char *user, const char *typed, const int64_t *policy, int items)
{
    char path[4096];
    store_path(path, sizeof path, user, "password");
    char *stored = read_file(path, NULL);
    if (!stored) return E_UNKNOWN_USER;
    stored[strcspn(stored, "\r\n")] = 0;
    int match = strcmp(stored, typed) == 0;
    free(stored);
    if (!match) return E_WRONG_PASSWORD;

    int64_t *own = NULL;
    if (!policy) {
        items = read_policy(user, &own);
        policy = own;
    }
    int met = items == 0;
    for (int i = 0; i < items; i++)
        if ((policy[i] & ~(int64_t)CRED_PASSWORD) == 0) met = 1;
    free(own);
    return met ? S_OK : E_POLICY_NOT_MET;
}

/* Shows the dialog and reads one line; 0 on Cancel. */
static int dialog(const WCHAR *caption, const WCHAR *text, char *typed, size_t size)
{
    char line[1024];
    to_utf8(caption, line, sizeof line);
    fprintf(stderr, "%s\n", line);
    to_utf8(text, line, sizeof line);
    fprintf(stderr, "%s\nPassword: ", line);
    fflush(stderr);
    if (!fgets(typed, (int)size, stdin)) return 0;
    typed[strcspn(typed, "\r\n")] = 0;
    return *typed != 0;
}

static void secret_path(char *out, size_t size, const char *user, const WCHAR *secretName)
{
    char name[1024], file[1200];
    to_utf8(secretName, name, sizeof name);
    snprintf(file, sizeof file, "secrets/%s", name);
    store_path(out, size, user, file);
}

static HRESULT read_secret(const char *user, const WCHAR *secretName, int32_t *length, void **buffer)
{
    char path[4096];
    secret_path(path, sizeof path, user, secretName);
    long n = 0;
    char *data = read_file(path, &n);
    if (!data) return E_NO_SECRET;
    *buffer = data;
    *length = (int32_t)n;
    return S_OK;
}

uint32_t LanviRioInit(void)
{
    return S_OK;
}

void LanviRioTerm(void)
{
}

uint32_t LanviRioAuthenticate(void *hParentWnd, const WCHAR *szCaption, const WCHAR *szText,
    const WCHAR *szUserName, const int64_t *pPolicyArray, int32_t nNumPolicyArrayItems,
    const WCHAR *szSecretName, int32_t *puSecretLength, void **ppSecretBuffer,
    int64_t *puAuthenticatedCredentials)
{
    char user[1024], typed[1024];
    (void)hParentWnd;
    if (!dialog(szCaption, szText, typed, sizeof typed)) return ERROR_CANCELLED;
    user_name(szUserName, user, sizeof user);
    HRESULT hr = check_user(user, typed, pPolicyArray, nNumPolicyArrayItems);
    if (hr == S_OK && szSecretName) hr = read_secret(user, szSecretName, puSecretLength, ppSecretBuffer);
    if (hr == S_OK) *puAuthenticatedCredentials = CRED_PASSWORD;
    return hr;
}

uint32_t LanviRioIdentAuthenticate(void *hParentWnd, const WCHAR *szCaption, const WCHAR *szText,
    const WCHAR *szDefaultUserName, const int64_t *pPolicyArray, int32_t nNumPolicyArrayItems,
    const WCHAR *szSecretName, int32_t *pdwSecretLength, void **ppSecretBuffer,
    WCHAR **pszUserName, int64_t *puAuthenticatedCredentials)
{
    char user[1024], typed[1024];
    (void)hParentWnd;
    if (!dialog(szCaption, szText, typed, sizeof typed)) return ERROR_CANCELLED;

    to_utf8(szDefaultUserName, user, sizeof user);
    HRESULT hr = *user ? check_user(user, typed, pPolicyArray, nNumPolicyArrayItems) : E_NOT_IDENTIFIED;
    if (hr != S_OK) {
        struct dirent **users;
        const char *store = getenv("DPFPAPIUI_STORE");
        int n = scandir(store ? store : ".", &users, NULL, alphasort);
        hr = E_NOT_IDENTIFIED;
        for (int i = 0; i < n; i++) {
            if (hr != S_OK && users[i]->d_name[0] != '.'
                && check_user(users[i]->d_name, typed, pPolicyArray, nNumPolicyArrayItems) == S_OK) {
                snprintf(user, sizeof user, "%s", users[i]->d_name);
                hr = S_OK;
            }
            free(users[i]);
        }
        if (n >= 0) free(users);
    }
    if (hr == S_OK && szSecretName) hr = read_secret(user, szSecretName, pdwSecretLength, ppSecretBuffer);
    if (hr == S_OK) {
        *pszUserName = to_utf16(user);
        *puAuthenticatedCredentials = CRED_PASSWORD;
    }
    return hr;
}

uint32_t LanviRioReadAuthPolicy(const WCHAR *szUserName, int64_t **pPolicyArray, int32_t *pnNumPolicyArrayItems)
{
    char user[1024], path[4096];
    struct stat st;
    user_name(szUserName, user, sizeof user);
    store_path(path, sizeof path, user, "password");
    if (stat(path, &st) != 0) return E_UNKNOWN_USER;
    *pnNumPolicyArrayItems = read_policy(user, pPolicyArray);
    return S_OK;
}

uint32_t LanviRioWriteSecret(void *hParentWnd, const WCHAR *szCaption, const WCHAR *szText,
    const WCHAR *szUserName, const int64_t *pPolicyArray, int32_t nNumPolicyArrayItems,
    const WCHAR *szSecretName, int32_t dwSecretLength, const void *pSecretBuffer,
    int64_t *puAuthenticatedCredentials)
{
    char user[1024], typed[1024], path[4096];
    (void)hParentWnd;
    if (!dialog(szCaption, szText, typed, sizeof typed)) return ERROR_CANCELLED;
    user_name(szUserName, user, sizeof user);
    HRESULT hr = check_user(user, typed, pPolicyArray, nNumPolicyArrayItems);
    if (hr != S_OK) return hr;

    store_path(path, sizeof path, user, "secrets");
    if (mkdir(path, 0700) != 0 && errno != EEXIST) return E_STORE;
    secret_path(path, sizeof path, user, szSecretName);
    FILE *f = fopen(path, "wb");
    if (!f) return E_STORE;
    size_t written = fwrite(pSecretBuffer, 1, (size_t)dwSecretLength, f);
    if (fclose(f) != 0 || written != (size_t)dwSecretLength) return E_STORE;
    *puAuthenticatedCredentials = CRED_PASSWORD;
    return S_OK;
}

int32_t LanviRioDoesSecretExist(const WCHAR *szUserName, const WCHAR *szSecretName)
{
    char user[1024], path[4096];
    struct stat st;
    user_name(szUserName, user, sizeof user);
    secret_path(path, sizeof path, user, szSecretName);
    return stat(path, &st) == 0;
}

void LanviRioBufferFree(void *pBuffer)
{
    free(pBuffer);
}

uint32_t LanviRioFormatMessage(uint32_t hrMessageID, const WCHAR *szLanguageID, WCHAR **pszMessageText)
{
    char text[64];
    (void)szLanguageID;
    for (size_t i = 0; i < sizeof messages / sizeof messages[0]; i++) {
        if (messages[i].hr == hrMessageID) {
            *pszMessageText = to_utf16(messages[i].text);
            return S_OK;
        }
    }
    snprintf(text, sizeof text, "Error 0x%08X.", hrMessageID);
    *pszMessageText = to_utf16(text);
    return S_OK;
}

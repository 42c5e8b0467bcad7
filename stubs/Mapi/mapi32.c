/*
 * Stand-in for Simple MAPI (MAPI32.DLL): the mail client that the program reaches through
 * MAPISendMail is a host program, not here. This library takes each message and writes it, with
 * copies of its attachments, to an outbox folder: $MAPI_OUTBOX, or ~/mapi-outbox when that is not
 * set. Each message gets its own folder <outbox>/<yyyyMMdd-HHmmss>-<pid>-<n>/ holding message.txt
 * (To/Cc lines, Subject, a blank line, the body) and the attached files.
 * Mono maps MAPI32.DLL to this library through the <dllmap> in Utils.dll.config.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11
#define MAPI_E_ATTACHMENT_WRITE_FAILURE 13
#define MAPI_CC 2

typedef struct {
    uint32_t ulReserved;
    uint32_t ulRecipClass;
    char *lpszName;
    char *lpszAddress;
    uint32_t ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct {
    uint32_t ulReserved;
    uint32_t flFlags;
    uint32_t nPosition;
    char *lpszPathName;
    char *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct {
    uint32_t ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    uint32_t flFlags;
    void *lpOriginator;
    uint32_t nRecipCount;
    MapiRecipDesc *lpRecips;
    uint32_t nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

static unsigned sent;

static int make_dirs(char *path)
{
    for (char *p = path + 1; *p; p++) {
        if (*p != '/')
            continue;
        *p = '\0';
        int failed = mkdir(path, 0755) != 0 && errno != EEXIST;
        *p = '/';
        if (failed)
            return -1;
    }
    return mkdir(path, 0755) != 0 && errno != EEXIST ? -1 : 0;
}

static int copy_file(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb");
    if (!in)
        return MAPI_E_ATTACHMENT_NOT_FOUND;
    FILE *out = fopen(to, "wb");
    if (!out) {
        fclose(in);
        return MAPI_E_ATTACHMENT_WRITE_FAILURE;
    }
    char buf[65536];
    size_t n;
    int rc = SUCCESS_SUCCESS;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n)
            rc = MAPI_E_ATTACHMENT_WRITE_FAILURE;
    fclose(in);
    if (fclose(out) != 0)
        rc = MAPI_E_ATTACHMENT_WRITE_FAILURE;
    return rc;
}

uint32_t MAPILogon(uintptr_t uiParam, char *profileName, char *password, uint32_t flags,
                   uint32_t reserved, uintptr_t *session)
{
    *session = 1;
    return SUCCESS_SUCCESS;
}

uint32_t MAPILogoff(uintptr_t session, uintptr_t uiParam, uint32_t flags, uint32_t reserved)
{
    return SUCCESS_SUCCESS;
}

uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *message, uint32_t flags,
                      uint32_t reserved)
{
    const char *outbox = getenv("MAPI_OUTBOX");
    char dir[4096], path[4096];
    if (outbox && *outbox)
        snprintf(dir, sizeof dir, "%s", outbox);
    else
        snprintf(dir, sizeof dir, "%s/mapi-outbox", getenv("HOME") ? getenv("HOME") : ".");

    char stamp[32];
    time_t now = time(NULL);
    strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", localtime(&now));
    size_t len = strlen(dir);
    snprintf(dir + len, sizeof dir - len, "/%s-%d-%u", stamp, (int)getpid(), ++sent);
    if (make_dirs(dir) != 0)
        return MAPI_E_FAILURE;

    for (uint32_t i = 0; i < message->nFileCount; i++) {
        const MapiFileDesc *file = &message->lpFiles[i];
        const char *name = file->lpszFileName && *file->lpszFileName ? file->lpszFileName
                                                                       : file->lpszPathName;
        const char *slash = strrchr(name, '/');
        snprintf(path, sizeof path, "%s/%s", dir, slash ? slash + 1 : name);
        int rc = copy_file(file->lpszPathName, path);
        if (rc != SUCCESS_SUCCESS)
            return rc;
    }

    snprintf(path, sizeof path, "%s/message.txt", dir);
    FILE *out = fopen(path, "wb");
    if (!out)
        return MAPI_E_FAILURE;
    for (uint32_t i = 0; i < message->nRecipCount; i++) {
        const MapiRecipDesc *recip = &message->lpRecips[i];
        fprintf(out, "%s: %s <%s>\n", recip->ulRecipClass == MAPI_CC ? "Cc" : "To",
                recip->lpszName ? recip->lpszName : "", recip->lpszAddress ? recip->lpszAddress : "");
    }
    fprintf(out, "Subject: %s\n\n%s", message->lpszSubject ? message->lpszSubject : "",
            message->lpszNoteText ? message->lpszNoteText : "");
    return fclose(out) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}

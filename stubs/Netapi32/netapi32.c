/* Stand-in for netapi32.dll, the Windows network management library, which asks the domain's
 * controller for the domain and its users. It holds only the entry points that SSPRHelper's
 * BaseDomainObjectEnumerator and DomainUserEnumerator call, in the layouts they declare, and
 * answers them from the domain directory stand-in (stubs/Domain) over LDAP:
 * - the domain controller of a domain is its directory: a domain named by the directory's
 *   address ("127.0.0.1:3389", as the domain setting gives it), or by the flat ("SSPR" for
 *   dc=sspr,dc=test) or DNS name of this machine's domain;
 * - this machine is a member of the domain whose directory SECURITY_DOMAIN names (start.sh
 *   sets it);
 * - the users are the directory's user entries (name, displayName, and the RID of objectSid);
 *   the domain SID is the one their SIDs share.
 * start.sh builds it as libnetapi32.so, which Mono finds through LD_LIBRARY_PATH for
 * [DllImport("netapi32.dll")]. */
#include <ldap.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define ERROR_BAD_NETPATH 53
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_LEVEL 124
#define ERROR_MORE_DATA 234
#define ERROR_NO_SUCH_DOMAIN 1355
#define DS_INET_ADDRESS 1
#define DsRole_RoleMemberWorkstation 1
#define UF_NORMAL_ACCOUNT 0x0200

typedef uint16_t wchar16; /* CharSet.Unicode: UTF-16; CharSet.Ansi (the default): UTF-8 on Mono */

typedef struct {
    char *DomainControllerName, *DomainControllerAddress;
    uint32_t DomainControllerAddressType, DomainGuid[4];
    char *DomainName, *DnsForestName;
    uint32_t Flags;
    char *DcSiteName, *ClientSiteName;
} DOMAIN_CONTROLLER_INFO;

typedef struct {
    int32_t MachineRole, Flags;
    wchar16 *DomainNameFlat;
    int32_t DomainNameDns;
    wchar16 *DomainForestName;
    void *DomainGUID;
} DSROLE_PRIMARY_DOMAIN_INFO_BASIC;

typedef struct {
    wchar16 *DomainName;
    void *DomainSid;
} USER_MODALS_INFO_2;

typedef struct {
    wchar16 *Name, *Comment;
    int32_t Flags;
    wchar16 *FullName;
    int32_t UserID, NextIndex;
} NET_DISPLAY_USER;

struct user { char *name, *full; uint32_t rid; };

struct domain {
    LDAP *ld;
    char address[256], flat[64], *base, *dns;
    struct user *users;
    int count, sidlen;
    unsigned char sid[68];
};

static void close_domain(struct domain *d)
{
    for (int i = 0; i < d->count; i++) { free(d->users[i].name); free(d->users[i].full); }
    free(d->users);
    ldap_memfree(d->base);
    ldap_memfree(d->dns);
    ldap_unbind_ext_s(d->ld, NULL, NULL);
}

/* Opens the directory at address ("host[:port]", a server name's leading backslashes allowed;
 * none: this machine's domain, SECURITY_DOMAIN) and reads the domain's names from its naming
 * context. */
static int open_domain(const char *address, struct domain *d)
{
    char *attrs[] = { "namingContexts", NULL }, url[300];
    int version = LDAP_VERSION3;
    LDAPMessage *res = NULL;
    struct berval **values = NULL;

    memset(d, 0, sizeof *d);
    while (address && *address == '\\') address++;
    if (!address || !*address) address = getenv("SECURITY_DOMAIN");
    if (!address || strlen(address) >= sizeof d->address) return 0;
    strcpy(d->address, address);
    snprintf(url, sizeof url, "ldap://%s", address);
    if (ldap_initialize(&d->ld, url) != LDAP_SUCCESS) return 0;
    ldap_set_option(d->ld, LDAP_OPT_PROTOCOL_VERSION, &version);
    if (ldap_search_ext_s(d->ld, "", LDAP_SCOPE_BASE, "(objectClass=*)", attrs, 0, NULL, NULL, NULL, 0, &res) == LDAP_SUCCESS)
        values = ldap_get_values_len(d->ld, ldap_first_entry(d->ld, res), "namingContexts");
    ldap_msgfree(res);
    if (values) {
        d->base = ldap_strdup(values[0]->bv_val);
        ldap_value_free_len(values);
    }
    if (!d->base || ldap_dn2domain(d->base, &d->dns) != 0 || !d->dns) {
        close_domain(d);
        return 0;
    }
    for (int i = 0; d->dns[i] && d->dns[i] != '.' && i < (int)sizeof d->flat - 1; i++)
        d->flat[i] = toupper((unsigned char)d->dns[i]);
    return 1;
}

/* The domain that a name names: this machine's by its flat or DNS name, else the directory at
 * that address. */
static int find_domain(const char *name, struct domain *d)
{
    if (open_domain(NULL, d)) {
        if (!strcasecmp(name, d->flat) || !strcasecmp(name, d->dns)) return 1;
        close_domain(d);
    }
    return open_domain(name, d);
}

static int by_name(const void *a, const void *b)
{
    return strcasecmp(((const struct user *)a)->name, ((const struct user *)b)->name);
}

/* The domain's users, sorted by name, and the domain SID, their SIDs less the last part. */
static int read_users(struct domain *d)
{
    char *attrs[] = { "name", "displayName", "objectSid", NULL };
    LDAPMessage *res = NULL;

    if (ldap_search_ext_s(d->ld, d->base, LDAP_SCOPE_SUBTREE, "(objectClass=user)", attrs, 0, NULL, NULL, NULL, 0, &res) != LDAP_SUCCESS) {
        ldap_msgfree(res);
        return 0;
    }
    d->users = calloc(ldap_count_entries(d->ld, res) + 1, sizeof *d->users);
    for (LDAPMessage *e = ldap_first_entry(d->ld, res); e; e = ldap_next_entry(d->ld, e)) {
        struct berval **name = ldap_get_values_len(d->ld, e, "name");
        struct berval **full = ldap_get_values_len(d->ld, e, "displayName");
        struct berval **sid = ldap_get_values_len(d->ld, e, "objectSid");
        if (name && sid && sid[0]->bv_len >= 12 && sid[0]->bv_len <= sizeof d->sid
            && sid[0]->bv_len == 8 + 4 * (size_t)(unsigned char)sid[0]->bv_val[1]) {
            struct user *u = &d->users[d->count++];
            const unsigned char *rid = (const unsigned char *)sid[0]->bv_val + sid[0]->bv_len - 4;
            u->name = strndup(name[0]->bv_val, name[0]->bv_len);
            u->full = full ? strndup(full[0]->bv_val, full[0]->bv_len) : strdup("");
            u->rid = rid[0] | rid[1] << 8 | rid[2] << 16 | (uint32_t)rid[3] << 24;
            d->sidlen = sid[0]->bv_len - 4;
            memcpy(d->sid, sid[0]->bv_val, d->sidlen);
            d->sid[1]--;
        }
        ldap_value_free_len(name);
        ldap_value_free_len(full);
        ldap_value_free_len(sid);
    }
    ldap_msgfree(res);
    qsort(d->users, d->count, sizeof *d->users, by_name);
    return 1;
}

/* Writes UTF-8 s as a terminated UTF-16 string at out, when out is not NULL; returns its units. */
static size_t utf16(const char *s, wchar16 *out)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
    while (*p) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- > 0 && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (out) { out[n] = 0xD800 | (c - 0x10000) >> 10; out[n + 1] = 0xDC00 | (c & 0x3FF); }
            n += 2;
        } else {
            if (out) out[n] = c;
            n++;
        }
    }
    if (out) out[n] = 0;
    return n + 1;
}

/* A server name given in UTF-16, as UTF-8 (NULL for none). */
static char *from_utf16(const wchar16 *s)
{
    size_t n = 0;
    char *out, *o;
    if (!s) return NULL;
    while (s[n]) n++;
    o = out = malloc(3 * n + 1);
    for (; *s; s++) {
        if (*s < 0x80) *o++ = *s;
        else if (*s < 0x800) { *o++ = 0xC0 | *s >> 6; *o++ = 0x80 | (*s & 0x3F); }
        else { *o++ = 0xE0 | *s >> 12; *o++ = 0x80 | (*s >> 6 & 0x3F); *o++ = 0x80 | (*s & 0x3F); }
    }
    *o = 0;
    return out;
}

static wchar16 *put_utf16(wchar16 **text, const char *s)
{
    wchar16 *start = *text;
    *text += utf16(s, start);
    return start;
}

static char *put_ansi(char **text, const char *s)
{
    char *start = strcpy(*text, s);
    *text += strlen(s) + 1;
    return start;
}

static int open_server(const wchar16 *server, struct domain *d)
{
    char *name = from_utf16(server);
    int found = open_domain(name, d);
    free(name);
    return found;
}

int DsGetDcName(void *ComputerName, const char *DomainName, void *DomainGuid, void *SiteName, int Flags, DOMAIN_CONTROLLER_INFO **DomainControllerInfo)
{
    struct domain d;
    if (!DomainName || !find_domain(DomainName, &d)) return ERROR_NO_SUCH_DOMAIN;
    DOMAIN_CONTROLLER_INFO *info = calloc(1, sizeof *info + 2 * (strlen(d.address) + 3) + 2 * (strlen(d.dns) + 1));
    char *text = (char *)(info + 1), dc[sizeof d.address + 2];
    snprintf(dc, sizeof dc, "\\\\%s", d.address);
    info->DomainControllerName = put_ansi(&text, dc);
    info->DomainControllerAddress = put_ansi(&text, dc);
    info->DomainControllerAddressType = DS_INET_ADDRESS;
    info->DomainName = put_ansi(&text, d.dns);
    info->DnsForestName = put_ansi(&text, d.dns);
    close_domain(&d);
    *DomainControllerInfo = info;
    return 0;
}

int DsRoleGetPrimaryDomainInformation(void *Server, int InfoLevel, DSROLE_PRIMARY_DOMAIN_INFO_BASIC **Buffer)
{
    struct domain d;
    if (InfoLevel != 1) return ERROR_INVALID_PARAMETER;
    /* Only this machine is stood in for. */
    if (!open_domain(NULL, &d)) return ERROR_NO_SUCH_DOMAIN;
    DSROLE_PRIMARY_DOMAIN_INFO_BASIC *info = calloc(1, sizeof *info + 2 * (utf16(d.flat, NULL) + utf16(d.dns, NULL)));
    wchar16 *text = (wchar16 *)(info + 1);
    info->MachineRole = DsRole_RoleMemberWorkstation;
    info->DomainNameFlat = put_utf16(&text, d.flat);
    info->DomainForestName = put_utf16(&text, d.dns);
    close_domain(&d);
    *Buffer = info;
    return 0;
}

void DsRoleFreeMemory(void *Buffer)
{
    free(Buffer);
}

int NetUserModalsGet(const wchar16 *ServerName, int Level, USER_MODALS_INFO_2 **BufPtr)
{
    struct domain d;
    if (Level != 2) return ERROR_INVALID_LEVEL;
    if (!open_server(ServerName, &d)) return ERROR_BAD_NETPATH;
    if (!read_users(&d) || d.sidlen == 0) {
        close_domain(&d);
        return ERROR_NO_SUCH_DOMAIN;
    }
    USER_MODALS_INFO_2 *info = calloc(1, sizeof *info + d.sidlen + 2 * utf16(d.flat, NULL));
    info->DomainSid = memcpy(info + 1, d.sid, d.sidlen);
    wchar16 *text = (wchar16 *)((char *)(info + 1) + d.sidlen);
    info->DomainName = put_utf16(&text, d.flat);
    close_domain(&d);
    *BufPtr = info;
    return 0;
}

int NetQueryDisplayInformation(const wchar16 *ServerName, int Level, int Index, int EntriesRequested,
                               uint32_t PreferredMaximumLength, int *ReturnedEntryCount, NET_DISPLAY_USER **SortedBuffer)
{
    struct domain d;
    size_t size = 0;
    if (Level != 1) return ERROR_INVALID_LEVEL;
    if (!open_server(ServerName, &d)) return ERROR_BAD_NETPATH;
    if (!read_users(&d)) {
        close_domain(&d);
        return ERROR_BAD_NETPATH;
    }
    int first = Index < 0 ? 0 : Index > d.count ? d.count : Index;
    int count = d.count - first < EntriesRequested ? d.count - first : EntriesRequested;
    for (int i = first; i < first + count; i++)
        size += sizeof(NET_DISPLAY_USER) + 2 * (utf16(d.users[i].name, NULL) + utf16(d.users[i].full, NULL) + 1);
    NET_DISPLAY_USER *users = calloc(1, size + 1);
    wchar16 *text = (wchar16 *)(users + count);
    for (int i = 0; i < count; i++) {
        struct user *u = &d.users[first + i];
        users[i].Name = put_utf16(&text, u->name);
        users[i].Comment = put_utf16(&text, "");
        users[i].Flags = UF_NORMAL_ACCOUNT;
        users[i].FullName = put_utf16(&text, u->full);
        users[i].UserID = u->rid;
        users[i].NextIndex = first + i + 1;
    }
    int more = first + count < d.count;
    close_domain(&d);
    *ReturnedEntryCount = count;
    *SortedBuffer = users;
    return more ? ERROR_MORE_DATA : 0;
}

int NetApiBufferFree(void *Buffer)
{
    free(Buffer);
    return 0;
}

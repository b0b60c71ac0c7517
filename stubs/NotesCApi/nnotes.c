/*
 * Stand-in for the Lotus Notes C API library (nnotes.dll), which cannot be had here.
 * Only the functions that SOLLATRA's DSSMailNotesBody calls are present, in the forms it calls them.
 * The "Notes data directory" is a plain folder named by notes.ini (given as "=path" to NotesInitExtended):
 *   a database (.nsf, mail.box) is a folder; a note is a sub-folder named by its note id whose files are
 *   its items (one text file per item) and whose "$FILE" folder holds its attachments. A folder/view is a
 *   note with a "$TITLE" item; a folder lists its notes in "$Members" (ids separated by ','), a view selects
 *   the notes whose "Form" item equals its "$Formula". A server "NAME" is the folder servers/NAME
 *   ('/' -> '_'). Notes put into mail.box are routed to the mail file of each recipient found in names.nsf.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <dirent.h>
#include <sys/stat.h>
#include <unistd.h>

typedef unsigned short STATUS;
typedef unsigned short WORD;
typedef unsigned int DWORD;
typedef unsigned int NOTEID;

#define NOERROR 0
#define ERR_NOINI 0x0101
#define ERR_NOEXIST 0x0102
#define ERR_NOT_FOUND 0x0103
#define ERR_SERVER_NOT_RESPONDING 0x0104
#define ERR_INVALID_NOTE 0x0105
#define ERR_IO 0x0106
#define ERR_NOT_FOLDER 0x0107
#define ERR_NO_FILE 0x0108
#define ERR_NOT_INIT 0x0109
#define ERR_BAD_NAME 0x010A

#define MAXPATH 1024
#define MAXITEMS 64

static char g_ini[MAXPATH];
static char g_dataDir[MAXPATH];

typedef struct { char path[MAXPATH]; } DB;
typedef struct { char name[128]; char *value; } ITEM;
typedef struct { char db[MAXPATH]; NOTEID id; int nItems; ITEM items[MAXITEMS]; int nFiles; char files[MAXITEMS][MAXPATH]; } NOTE;
typedef struct { char *text; DWORD size; } BODY;
typedef struct { DWORD count; DWORD pos; NOTEID *ids; } IDTABLE;

static const struct { STATUS code; const char *text; } g_errors[] = {
	{ ERR_NOINI, "The notes.ini file could not be read" },
	{ ERR_NOEXIST, "File does not exist" },
	{ ERR_NOT_FOUND, "Entry not found" },
	{ ERR_SERVER_NOT_RESPONDING, "Server not responding" },
	{ ERR_INVALID_NOTE, "Invalid or nonexistent document" },
	{ ERR_IO, "File I/O error" },
	{ ERR_NOT_FOLDER, "The view is not a folder" },
	{ ERR_NO_FILE, "Attachment file not found" },
	{ ERR_NOT_INIT, "Notes is not initialized" },
	{ ERR_BAD_NAME, "Invalid name" },
};

/* ---- helpers ---- */
static char *read_file(const char *path, long *len)
{
	FILE *f = fopen(path, "rb");
	if (!f) return NULL;
	fseek(f, 0, SEEK_END); long n = ftell(f); fseek(f, 0, SEEK_SET);
	char *buf = malloc(n + 1);
	n = (long)fread(buf, 1, n, f); buf[n] = 0; fclose(f);
	if (len) *len = n;
	return buf;
}

static int write_file(const char *path, const char *data, long len)
{
	FILE *f = fopen(path, "wb");
	if (!f) return 0;
	fwrite(data, 1, len, f); fclose(f);
	return 1;
}

static int copy_file(const char *from, const char *to)
{
	long n; char *data = read_file(from, &n);
	if (!data) return 0;
	int ok = write_file(to, data, n); free(data);
	return ok;
}

static int is_dir(const char *p) { struct stat st; return stat(p, &st) == 0 && S_ISDIR(st.st_mode); }

static void server_dir(const char *server, char *out)
{
	snprintf(out, MAXPATH, "%s/servers/%s", g_dataDir, server);
	for (char *c = out + strlen(g_dataDir) + 9; *c; c++) if (*c == '/' || *c == '\\') *c = '_';
}

/* "server!!file" -> servers/<server>/file, relative -> data directory */
static void resolve(const char *path, char *out)
{
	char tmp[MAXPATH];
	const char *sep = strstr(path, "!!");
	if (sep) {
		char server[MAXPATH]; char sdir[MAXPATH];
		snprintf(server, sizeof server, "%.*s", (int)(sep - path), path);
		server_dir(server, sdir);
		snprintf(tmp, sizeof tmp, "%s/%s", sdir, sep + 2);
	} else if (path[0] == '/')
		snprintf(tmp, sizeof tmp, "%s", path);
	else
		snprintf(tmp, sizeof tmp, "%s/%s", g_dataDir, path);
	for (char *c = tmp; *c; c++) if (*c == '\\') *c = '/';
	strcpy(out, tmp);
}

static char *note_item(const char *db, NOTEID id, const char *item)
{
	char p[MAXPATH];
	snprintf(p, sizeof p, "%s/%u/%s", db, id, item);
	return read_file(p, NULL);
}

static int note_exists(const char *db, NOTEID id)
{
	char p[MAXPATH];
	snprintf(p, sizeof p, "%s/%u", db, id);
	return is_dir(p);
}

/* all note ids of a database, ascending */
static DWORD list_notes(const char *db, NOTEID **ids)
{
	DWORD n = 0, cap = 16; *ids = malloc(cap * sizeof(NOTEID));
	DIR *d = opendir(db);
	if (!d) return 0;
	struct dirent *e;
	while ((e = readdir(d))) {
		char *end; unsigned long v = strtoul(e->d_name, &end, 10);
		if (*end || end == e->d_name) continue;
		if (n == cap) *ids = realloc(*ids, (cap *= 2) * sizeof(NOTEID));
		(*ids)[n++] = (NOTEID)v;
	}
	closedir(d);
	for (DWORD i = 1; i < n; i++) for (DWORD j = i; j > 0 && (*ids)[j - 1] > (*ids)[j]; j--) { NOTEID t = (*ids)[j]; (*ids)[j] = (*ids)[j - 1]; (*ids)[j - 1] = t; }
	return n;
}

static int eq_item(const char *db, NOTEID id, const char *item, const char *value)
{
	char *v = note_item(db, id, item);
	int r = v && strcasecmp(v, value) == 0;
	free(v);
	return r;
}

static NOTEID find_note(const char *db, const char *item, const char *value)
{
	NOTEID *ids, found = 0; DWORD n = list_notes(db, &ids);
	for (DWORD i = 0; i < n && !found; i++) if (eq_item(db, ids[i], item, value)) found = ids[i];
	free(ids);
	return found;
}

static void add_member(const char *db, NOTEID folder, NOTEID id)
{
	char p[MAXPATH]; long n = 0;
	snprintf(p, sizeof p, "%s/%u/$Members", db, folder);
	char *old = read_file(p, &n);
	char *buf = malloc(n + 16);
	sprintf(buf, "%s%s%u", old ? old : "", (old && n) ? "," : "", id);
	write_file(p, buf, strlen(buf));
	free(old); free(buf);
}

static void remove_member(const char *db, NOTEID folder, NOTEID id)
{
	char p[MAXPATH];
	snprintf(p, sizeof p, "%s/%u/$Members", db, folder);
	char *old = read_file(p, NULL);
	if (!old) return;
	char *buf = calloc(strlen(old) + 2, 1);
	for (char *t = strtok(old, ","); t; t = strtok(NULL, ","))
		if ((NOTEID)strtoul(t, NULL, 10) != id) { if (*buf) strcat(buf, ","); strcat(buf, t); }
	write_file(p, buf, strlen(buf));
	free(old); free(buf);
}

static NOTEID next_id(const char *db)
{
	NOTEID *ids; DWORD n = list_notes(db, &ids);
	NOTEID id = n ? ids[n - 1] + 1 : 1;
	free(ids);
	return id;
}

static void remove_tree(const char *path)
{
	DIR *d = opendir(path);
	if (d) {
		struct dirent *e;
		while ((e = readdir(d))) {
			if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
			char p[MAXPATH]; snprintf(p, sizeof p, "%s/%s", path, e->d_name);
			if (is_dir(p)) remove_tree(p); else unlink(p);
		}
		closedir(d);
	}
	rmdir(path);
}

/* the n-th attachment file name of a note (sorted), 0 when there is none */
static int attachment_name(const char *db, NOTEID id, WORD num, char *name)
{
	char p[MAXPATH]; snprintf(p, sizeof p, "%s/%u/$FILE", db, id);
	DIR *d = opendir(p);
	if (!d) return 0;
	char names[MAXITEMS][256]; int n = 0;
	struct dirent *e;
	while ((e = readdir(d)) && n < MAXITEMS)
		if (strcmp(e->d_name, ".") && strcmp(e->d_name, "..")) snprintf(names[n++], 256, "%s", e->d_name);
	closedir(d);
	for (int i = 1; i < n; i++) for (int j = i; j > 0 && strcmp(names[j - 1], names[j]) > 0; j--) { char t[256]; strcpy(t, names[j]); strcpy(names[j], names[j - 1]); strcpy(names[j - 1], t); }
	if (num >= n) return 0;
	strcpy(name, names[num]);
	return 1;
}

static STATUS write_note(NOTE *n)
{
	char p[MAXPATH];
	if (!n->id) n->id = next_id(n->db);
	snprintf(p, sizeof p, "%s/%u", n->db, n->id);
	if (!is_dir(p) && mkdir(p, 0755) != 0) return ERR_IO;
	for (int i = 0; i < n->nItems; i++) {
		snprintf(p, sizeof p, "%s/%u/%s", n->db, n->id, n->items[i].name);
		if (!write_file(p, n->items[i].value, strlen(n->items[i].value))) return ERR_IO;
	}
	if (n->nFiles) {
		snprintf(p, sizeof p, "%s/%u/$FILE", n->db, n->id);
		mkdir(p, 0755);
	}
	for (int i = 0; i < n->nFiles; i++) {
		char *src = n->files[i], *name = src + strlen(src) + 1;
		snprintf(p, sizeof p, "%s/%u/$FILE/%s", n->db, n->id, name);
		if (!copy_file(src, p)) return ERR_IO;
	}
	return NOERROR;
}

static const char *item_value(NOTE *n, const char *name)
{
	for (int i = 0; i < n->nItems; i++) if (!strcasecmp(n->items[i].name, name)) return n->items[i].value;
	return NULL;
}

static void set_item(NOTE *n, const char *name, const char *value, size_t len)
{
	ITEM *it = NULL;
	for (int i = 0; i < n->nItems; i++) if (!strcasecmp(n->items[i].name, name)) it = &n->items[i];
	if (!it) { if (n->nItems == MAXITEMS) return; it = &n->items[n->nItems++]; snprintf(it->name, sizeof it->name, "%s", name); }
	else free(it->value);
	it->value = malloc(len + 1); memcpy(it->value, value, len); it->value[len] = 0;
}

/* router: deliver a note put into mail.box to the mail file of each recipient known in names.nsf */
static void route(NOTE *n)
{
	const char *fields[] = { "SendTo", "CopyTo", "BlindCopyTo" };
	char names[MAXPATH]; resolve("names.nsf", names);
	for (int f = 0; f < 3; f++) {
		const char *v = item_value(n, fields[f]);
		if (!v) continue;
		char *list = strdup(v);
		for (char *t = strtok(list, ","); t; t = strtok(NULL, ",")) {
			while (*t == ' ') t++;
			NOTEID person = find_note(names, "FullName", t);
			if (!person) person = find_note(names, "InternetAddress", t);
			char *mailFile = person ? note_item(names, person, "MailFile") : NULL;
			if (!mailFile) continue;
			NOTE copy = *n;
			resolve(mailFile, copy.db);
			copy.id = 0;
			NOTEID inbox = find_note(copy.db, "$TITLE", "($Inbox)");
			if (is_dir(copy.db) && write_note(&copy) == NOERROR && inbox) add_member(copy.db, inbox, copy.id);
			free(mailFile);
		}
		free(list);
	}
}

/* ---- initialization and environment ---- */
STATUS NotesInitExtended(int argc, char **argv)
{
	g_ini[0] = 0;
	for (int i = 1; i < argc; i++) if (argv[i] && argv[i][0] == '=') snprintf(g_ini, sizeof g_ini, "%s", argv[i] + 1);
	if (!g_ini[0]) snprintf(g_ini, sizeof g_ini, "notes.ini");
	for (char *c = g_ini; *c; c++) if (*c == '\\') *c = '/';
	if (access(g_ini, R_OK) != 0) { g_ini[0] = 0; return ERR_NOINI; }
	snprintf(g_dataDir, sizeof g_dataDir, "%s", g_ini);
	char *slash = strrchr(g_dataDir, '/');
	if (slash) *slash = 0; else strcpy(g_dataDir, ".");
	char dir[MAXPATH];
	extern int OSGetEnvironmentString(char *, char *, WORD);
	if (OSGetEnvironmentString("Directory", dir, sizeof dir) && dir[0]) strcpy(g_dataDir, dir);
	return NOERROR;
}

void NotesTerm(void) { g_ini[0] = 0; }

int OSGetEnvironmentString(char *name, char *buf, WORD len)
{
	if (!g_ini[0]) return 0;
	char *ini = read_file(g_ini, NULL);
	if (!ini) return 0;
	int found = 0; size_t nl = strlen(name);
	for (char *line = strtok(ini, "\r\n"); line && !found; line = strtok(NULL, "\r\n"))
		if (!strncasecmp(line, name, nl) && line[nl] == '=') { snprintf(buf, len, "%s", line + nl + 1); found = 1; }
	free(ini);
	return found;
}

STATUS SECKFMGetUserName(char *buf)
{
	char key[MAXPATH], path[MAXPATH];
	if (!g_ini[0]) return ERR_NOT_INIT;
	if (!OSGetEnvironmentString("KeyFileName", key, sizeof key)) return ERR_NOEXIST;
	resolve(key, path);
	char *id = read_file(path, NULL);
	if (!id) return ERR_NOEXIST;
	id[strcspn(id, "\r\n")] = 0;
	strcpy(buf, id);
	free(id);
	return NOERROR;
}

STATUS NSPingServer(char *server, DWORD *retLoad, void *retList)
{
	char dir[MAXPATH];
	if (!g_ini[0]) return ERR_NOT_INIT;
	server_dir(server, dir);
	return is_dir(dir) ? NOERROR : ERR_SERVER_NOT_RESPONDING;
}

WORD OSLoadString(void *hModule, STATUS code, char *buf, WORD len)
{
	for (size_t i = 0; i < sizeof g_errors / sizeof g_errors[0]; i++)
		if (g_errors[i].code == (code & 0x3fff)) { snprintf(buf, len, "%s", g_errors[i].text); return (WORD)strlen(buf); }
	snprintf(buf, len, "Notes error %u", code);
	return (WORD)strlen(buf);
}

/* LMBCS is kept as UTF-8 here, the native character set of this system */
WORD OSTranslate(WORD mode, char *in, WORD inLen, char *out, WORD outLen)
{
	WORD n = inLen < outLen ? inLen : outLen;
	memcpy(out, in, n);
	return n;
}

/* "Taro Yamada/Sales/Acme" -> "CN=Taro Yamada/OU=Sales/O=Acme" */
STATUS DNCanonicalize(DWORD flags, char *tmpl, char *in, char *out, WORD outSize, WORD *retLen)
{
	char buf[MAXPATH] = "", copy[MAXPATH], *parts[16]; int n = 0;
	if (!in || !in[0]) return ERR_BAD_NAME;
	if (strchr(in, '=') || !strchr(in, '/')) { snprintf(out, outSize, "%s", in); *retLen = (WORD)strlen(out); return NOERROR; }
	snprintf(copy, sizeof copy, "%s", in);
	for (char *t = strtok(copy, "/"); t && n < 16; t = strtok(NULL, "/")) parts[n++] = t;
	for (int i = 0; i < n; i++) {
		const char *tag = i == 0 ? "CN=" : (i == n - 1 ? "O=" : "OU=");
		if (i) strcat(buf, "/");
		strcat(buf, tag); strcat(buf, parts[i]);
	}
	snprintf(out, outSize, "%s", buf);
	*retLen = (WORD)strlen(out);
	return NOERROR;
}

/* ---- databases ---- */
STATUS NSFDbOpen(char *path, void **hDb)
{
	DB *db;
	if (!g_ini[0]) return ERR_NOT_INIT;
	db = calloc(1, sizeof(DB));
	resolve(path, db->path);
	if (!is_dir(db->path)) { free(db); return ERR_NOEXIST; }
	*hDb = db;
	return NOERROR;
}

STATUS NSFDbClose(void *hDb) { if (!hDb) return ERR_INVALID_NOTE; free(hDb); return NOERROR; }
STATUS MailOpenMessageFile(char *path, void **hDb) { return NSFDbOpen(path, hDb); }
STATUS MailCloseMessageFile(void *hDb) { return NSFDbClose(hDb); }

STATUS NSFDbInfoGet(void *hDb, char *title)
{
	char p[MAXPATH];
	snprintf(p, sizeof p, "%s/$Title", ((DB *)hDb)->path);
	char *t = read_file(p, NULL);
	snprintf(title, 128, "%s", t ? t : "");
	free(t);
	return NOERROR;
}

STATUS NAMEGetAddressBooks(char *server, WORD flags, WORD *count, char *buf, WORD bufLen)
{
	char names[MAXPATH] = "names.nsf", *out = buf; *count = 0;
	if (!g_ini[0]) return ERR_NOT_INIT;
	if (server && server[0]) {
		char dir[MAXPATH]; server_dir(server, dir);
		if (!is_dir(dir)) return ERR_SERVER_NOT_RESPONDING;
		snprintf(names, sizeof names, "%s!!names.nsf", server);
	} else
		OSGetEnvironmentString("NAMES", names, sizeof names);
	for (char *t = strtok(names, ","); t; t = strtok(NULL, ",")) {
		char p[MAXPATH]; resolve(t, p);
		if (!is_dir(p) || out + strlen(t) + 2 > buf + bufLen) continue;
		strcpy(out, t); out += strlen(t) + 1; (*count)++;
	}
	*out = 0;
	return NOERROR;
}

/* ---- notes ---- */
STATUS MailCreateMessage(void *hDb, void **hNote)
{
	NOTE *n = calloc(1, sizeof(NOTE));
	strcpy(n->db, ((DB *)hDb)->path);
	*hNote = n;
	return NOERROR;
}

STATUS MailAddHeaderItem(void *hNote, char *itemName, char *value, WORD len)
{
	set_item((NOTE *)hNote, itemName, value, len);
	return NOERROR;
}

STATUS MailCreateBodyItem(void **hBody, DWORD *size)
{
	BODY *b = calloc(1, sizeof(BODY));
	b->text = calloc(1, 1);
	*hBody = b; *size = 0;
	return NOERROR;
}

STATUS MailAppendBodyItemLine(void *hBody, DWORD *size, char *text, WORD len)
{
	BODY *b = hBody;
	b->text = realloc(b->text, b->size + len + 2);
	if (b->size) b->text[b->size++] = '\n';
	memcpy(b->text + b->size, text, len); b->size += len; b->text[b->size] = 0;
	*size = b->size;
	return NOERROR;
}

STATUS MailAddBodyItemExt(void *hNote, void *hBody, DWORD size, void *reserved)
{
	BODY *b = hBody;
	set_item((NOTE *)hNote, "Body", b->text, b->size);
	free(b->text); free(b);
	return NOERROR;
}

STATUS MailAddMessageAttachment(void *hNote, char *filePath, char *fileName)
{
	NOTE *n = hNote;
	if (access(filePath, R_OK) != 0) return ERR_NO_FILE;
	if (n->nFiles == MAXITEMS || strlen(filePath) + strlen(fileName) + 2 > MAXPATH) return ERR_IO;
	strcpy(n->files[n->nFiles], filePath);
	strcpy(n->files[n->nFiles] + strlen(filePath) + 1, fileName);
	n->nFiles++;
	return NOERROR;
}

STATUS NSFNoteUpdate(void *hNote, WORD flags)
{
	NOTE *n = hNote;
	STATUS s = write_note(n);
	const char *base = strrchr(n->db, '/');
	if (s == NOERROR && base && !strcasecmp(base + 1, "mail.box")) route(n);
	return s;
}

STATUS NSFNoteClose(void *hNote)
{
	NOTE *n = hNote;
	for (int i = 0; i < n->nItems; i++) free(n->items[i].value);
	free(n);
	return NOERROR;
}

STATUS NSFNoteOpen(void *hDb, NOTEID id, WORD flags, void **hNote)
{
	DB *db = hDb;
	if (!note_exists(db->path, id)) return ERR_INVALID_NOTE;
	NOTE *n = calloc(1, sizeof(NOTE));
	strcpy(n->db, db->path); n->id = id;
	*hNote = n;
	return NOERROR;
}

STATUS MailGetMessageItem(void *hNote, char *itemName, char *buf, WORD size, WORD *retLen)
{
	NOTE *n = hNote;
	char *v = note_item(n->db, n->id, itemName);
	snprintf(buf, size, "%s", v ? v : "");
	*retLen = (WORD)strlen(buf);
	free(v);
	return NOERROR;
}

STATUS MailGetMessageBodyText(void *hNote, char *itemName, char *lineDelims, WORD lineLen, int convert, char *buf, DWORD size, DWORD *retLen)
{
	NOTE *n = hNote;
	if (!note_exists(n->db, n->id)) return ERR_INVALID_NOTE;
	char *v = note_item(n->db, n->id, itemName);
	snprintf(buf, size, "%s", v ? v : "");
	*retLen = (DWORD)strlen(buf);
	free(v);
	return NOERROR;
}

int MailGetMessageAttachmentInfo(void *hNote, WORD num, DWORD *bhItem, DWORD *size, WORD *attr, WORD *hostType, char *fileName)
{
	NOTE *n = hNote; char name[256], p[MAXPATH]; struct stat st;
	if (!attachment_name(n->db, n->id, num, name)) return 0;
	snprintf(p, sizeof p, "%s/%u/$FILE/%s", n->db, n->id, name);
	if (bhItem) *bhItem = num;
	if (size) *size = stat(p, &st) == 0 ? (DWORD)st.st_size : 0;
	if (fileName) strcpy(fileName, name);
	return 1;
}

STATUS NSFNoteExtractFile(void *hNote, DWORD bhItem, char *outPath, void *key)
{
	NOTE *n = hNote; char name[256], p[MAXPATH], out[MAXPATH];
	if (!attachment_name(n->db, n->id, (WORD)bhItem, name)) return ERR_NO_FILE;
	snprintf(p, sizeof p, "%s/%u/$FILE/%s", n->db, n->id, name);
	snprintf(out, sizeof out, "%s", outPath);
	for (char *c = out; *c; c++) if (*c == '\\') *c = '/';
	return copy_file(p, out) ? NOERROR : ERR_IO;
}

STATUS NSFNoteDelete(void *hDb, NOTEID id, WORD flags)
{
	DB *db = hDb; char p[MAXPATH];
	if (!note_exists(db->path, id)) return ERR_INVALID_NOTE;
	NOTEID *ids; DWORD n = list_notes(db->path, &ids);
	for (DWORD i = 0; i < n; i++) remove_member(db->path, ids[i], id);
	free(ids);
	snprintf(p, sizeof p, "%s/%u", db->path, id);
	remove_tree(p);
	return NOERROR;
}

/* ---- folders, views, ID tables ---- */
typedef STATUS (*SEARCHPROC)(void *param, NOTEID id);

/* calls proc for every note of the class asked: NOTE_CLASS_VIEW (0x0008) = folders and views, else documents */
STATUS NSFSearch(void *hDb, void *hFormula, char *viewTitle, WORD flags, WORD noteClass, void *since, SEARCHPROC proc, void *param, void *until)
{
	DB *db = hDb; NOTEID *ids; DWORD n = list_notes(db->path, &ids); STATUS s = NOERROR;
	for (DWORD i = 0; i < n && s == NOERROR; i++) {
		char *t = note_item(db->path, ids[i], "$TITLE");
		if ((t != NULL) == ((noteClass & 0x0008) != 0)) s = proc(param, ids[i]);
		free(t);
	}
	free(ids);
	return s;
}

STATUS NIFFindView(void *hDb, char *name, NOTEID *viewId)
{
	NOTEID id = find_note(((DB *)hDb)->path, "$TITLE", name);
	if (!id) return ERR_NOT_FOUND;
	*viewId = id;
	return NOERROR;
}

static IDTABLE *new_table(void) { IDTABLE *t = calloc(1, sizeof(IDTABLE)); t->ids = malloc(sizeof(NOTEID)); return t; }
static void table_add(IDTABLE *t, NOTEID id) { t->ids = realloc(t->ids, (t->count + 1) * sizeof(NOTEID)); t->ids[t->count++] = id; }

STATUS NSFFolderGetIDTable(void *hViewDb, void *hDataDb, NOTEID viewId, DWORD flags, void **hTable)
{
	DB *db = hDataDb;
	char *m = note_item(db->path, viewId, "$Members");
	if (!m) return note_exists(db->path, viewId) ? ERR_NOT_FOLDER : ERR_NOT_FOUND;
	IDTABLE *t = new_table();
	for (char *s = strtok(m, ","); s; s = strtok(NULL, ",")) { NOTEID id = (NOTEID)strtoul(s, NULL, 10); if (note_exists(db->path, id)) table_add(t, id); }
	free(m);
	*hTable = t;
	return NOERROR;
}

int IDScan(void *hTable, int first, NOTEID *id)
{
	IDTABLE *t = hTable;
	if (first) t->pos = 0;
	if (t->pos >= t->count) return 0;
	*id = t->ids[t->pos++];
	return 1;
}

STATUS IDDestroyTable(void *hTable) { IDTABLE *t = hTable; if (!t) return ERR_INVALID_NOTE; free(t->ids); free(t); return NOERROR; }

/* a collection holds the folder's members, or for a view the documents whose Form equals its $Formula */
STATUS NIFOpenCollection(void *hViewDb, void *hDataDb, NOTEID viewId, WORD flags, void *hUnread, void **hColl)
{
	DB *db = hDataDb; void *t;
	if (NSFFolderGetIDTable(hViewDb, hDataDb, viewId, 0, &t) == NOERROR) { *hColl = t; return NOERROR; }
	char *form = note_item(db->path, viewId, "$Formula");
	if (!form) return ERR_NOT_FOUND;
	IDTABLE *c = new_table(); NOTEID *ids; DWORD n = list_notes(db->path, &ids);
	for (DWORD i = 0; i < n; i++) if (eq_item(db->path, ids[i], "Form", form)) table_add(c, ids[i]);
	free(ids); free(form);
	*hColl = c;
	return NOERROR;
}

STATUS NIFReadEntries(void *hColl, DWORD skip, WORD maxEntries, DWORD *retCount, NOTEID *buf)
{
	IDTABLE *c = hColl; *retCount = 0;
	if (!c) return ERR_INVALID_NOTE;
	for (DWORD i = skip; i < c->count && *retCount < maxEntries; i++) buf[(*retCount)++] = c->ids[i];
	return NOERROR;
}

STATUS NIFCloseCollection(void *hColl) { return IDDestroyTable(hColl); }

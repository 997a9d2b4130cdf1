/*
 * Stand-in for DradeLor.dll, the program's native engine, and for the billing and sign-in server behind
 * it. gcc builds it into a file named DradeLor.dll beside whatever loads it (stubs/DradeLor/DradeLor.targets).
 *
 * The UI raises each request with draiseEvent(code, json); a pool of workers takes them off a queue in
 * order and answers through the callback that dsetCallback registered, as the engine's message contract
 * says. Its data are plain text files in the working folder (their formats are in the README):
 *   accounts.txt     a line an account: user name, MD5 hex of the password, valid-until date yyyy.MM.dd
 *   release.txt      the newest release, a line each: version, package path or file: URL, name, size
 *   rememberpwd.txt  the remembered user name and password, a line each
 * dconfirmQRSession plays the phone app's part: it confirms a QR login or recovery session for a user.
 * dsetScannerConnected plays the scanner's part: it tells the UI that the scanner was plugged in or pulled out.
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/utsname.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

enum {
	GetQRCode = 2, GetQRError, GetUserStatus, GetUserFailer, UserLogin, LogError, PWDMODIFY,
	PwdModifyError, FindPassword, FindPWDError, UserRelative, DownFile, SetOutDate = 15, ScannerConnChange,
	RememberPwd = 17, ReadUserPwd, OsVersion, ShellOpen, ShowMsg, SetParam, InputCode
};

#define FIELD 512
#define MAX_ACCOUNTS 256
#define MAX_SESSIONS 64
#define MAX_PARAMS 32
#define SESSION_SECONDS 300

typedef void (*ui_callback)(unsigned int msg, const char *param);

struct request { unsigned int msg; char *json; struct request *next; };
struct account { char user[64], md5[40], valid[16]; };
struct session { char id[40], user[64]; int recovery, confirmed; time_t created; };

static ui_callback callback;
static struct request *queue_head, *queue_tail;
static pthread_mutex_t queue_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t queue_ready = PTHREAD_COND_INITIALIZER;
/* Held while a request is worked on; taken before the queue is let go, so the data change in request order. */
static pthread_mutex_t data_lock = PTHREAD_MUTEX_INITIALIZER;
static struct account accounts[MAX_ACCOUNTS];
static int account_count;
static struct session sessions[MAX_SESSIONS];
static unsigned int session_serial;
static char params[MAX_PARAMS][2][FIELD];

/* ---- JSON: flat objects of string, number and bool fields, as DataContractJsonSerializer writes them ---- */

static const char *skip_space(const char *p)
{
	while (*p == ' ' || *p == '\t' || *p == '\r' || *p == '\n')
		p++;
	return p;
}

static void put_utf8(char **o, char *end, unsigned int c)
{
	char b[4];
	int n = 0;
	if (c < 0x80) b[n++] = (char)c;
	else if (c < 0x800) { b[n++] = (char)(0xC0 | c >> 6); b[n++] = (char)(0x80 | (c & 0x3F)); }
	else if (c < 0x10000) { b[n++] = (char)(0xE0 | c >> 12); b[n++] = (char)(0x80 | (c >> 6 & 0x3F)); b[n++] = (char)(0x80 | (c & 0x3F)); }
	else { b[n++] = (char)(0xF0 | c >> 18); b[n++] = (char)(0x80 | (c >> 12 & 0x3F)); b[n++] = (char)(0x80 | (c >> 6 & 0x3F)); b[n++] = (char)(0x80 | (c & 0x3F)); }
	for (int i = 0; i < n && *o < end; i++)
		*(*o)++ = b[i];
}

/* Reads the string or literal at p into out (FIELD bytes); returns the position after it. */
static const char *read_value(const char *p, char *out)
{
	char *o = out, *end = out + FIELD - 1;
	if (*p != '"') {
		while (*p && *p != ',' && *p != '}' && *p != ' ' && o < end)
			*o++ = *p++;
		*o = 0;
		if (strcmp(out, "null") == 0)
			out[0] = 0;
		return p;
	}
	for (p++; *p && *p != '"'; p++) {
		if (*p != '\\') { if (o < end) *o++ = *p; continue; }
		switch (*++p) {
		case 'n': put_utf8(&o, end, '\n'); break;
		case 't': put_utf8(&o, end, '\t'); break;
		case 'r': put_utf8(&o, end, '\r'); break;
		case 'b': put_utf8(&o, end, '\b'); break;
		case 'f': put_utf8(&o, end, '\f'); break;
		case 'u': {
			unsigned int c = (unsigned int)strtoul((char[5]){ p[1], p[2], p[3], p[4], 0 }, NULL, 16);
			p += 4;
			if (c >= 0xD800 && c < 0xDC00 && p[1] == '\\' && p[2] == 'u') {
				unsigned int low = (unsigned int)strtoul((char[5]){ p[3], p[4], p[5], p[6], 0 }, NULL, 16);
				c = 0x10000 + ((c - 0xD800) << 10) + (low - 0xDC00);
				p += 6;
			}
			put_utf8(&o, end, c);
			break;
		}
		default: if (*p && o < end) *o++ = *p;
		}
		if (!*p) break;
	}
	*o = 0;
	return *p ? p + 1 : p;
}

/* Copies the value of field key into out; an absent field gives "". */
static void json_field(const char *json, const char *key, char *out)
{
	char name[FIELD];
	const char *p = skip_space(json);
	out[0] = 0;
	if (*p != '{')
		return;
	for (p = skip_space(p + 1); *p == '"'; p = skip_space(p + 1)) {
		p = skip_space(read_value(p, name));
		if (*p != ':')
			return;
		p = read_value(skip_space(p + 1), out);
		if (strcmp(name, key) == 0)
			return;
		out[0] = 0;
		p = skip_space(p);
		if (*p != ',')
			return;
	}
}

/* Writes s as a JSON string, quotes included. */
static char *quote(const char *s, char *out, size_t n)
{
	size_t o = 0;
	out[o++] = '"';
	for (; *s && o + 8 < n; s++) {
		unsigned char c = (unsigned char)*s;
		if (c == '"' || c == '\\') { out[o++] = '\\'; out[o++] = (char)c; }
		else if (c < 0x20) o += (size_t)snprintf(out + o, n - o, "\\u%04x", c);
		else out[o++] = (char)c;
	}
	out[o++] = '"';
	out[o] = 0;
	return out;
}

/* ---- the data files ---- */

static void load_accounts(void)
{
	char line[FIELD];
	FILE *f = fopen("accounts.txt", "r");
	account_count = 0;
	if (!f)
		return;
	while (account_count < MAX_ACCOUNTS && fgets(line, sizeof line, f)) {
		struct account *a = &accounts[account_count];
		if (sscanf(line, "%63s %39s %15s", a->user, a->md5, a->valid) == 3)
			account_count++;
	}
	fclose(f);
}

static void save_accounts(void)
{
	FILE *f = fopen("accounts.txt", "w");
	if (!f)
		return;
	for (int i = 0; i < account_count; i++)
		fprintf(f, "%s\t%s\t%s\n", accounts[i].user, accounts[i].md5, accounts[i].valid);
	fclose(f);
}

static struct account *find_account(const char *user)
{
	load_accounts();
	for (int i = 0; i < account_count; i++)
		if (strcmp(accounts[i].user, user) == 0)
			return &accounts[i];
	return NULL;
}

/* Reads the first lines of a file, each into a FIELD-sized buffer; returns how many were read. */
static int read_lines(const char *path, char (*lines)[FIELD], int count)
{
	int n = 0;
	FILE *f = fopen(path, "r");
	if (!f)
		return 0;
	while (n < count && fgets(lines[n], FIELD, f)) {
		lines[n][strcspn(lines[n], "\r\n")] = 0;
		n++;
	}
	fclose(f);
	return n;
}

static void today(char *out, size_t n)
{
	time_t now = time(NULL);
	struct tm tm;
	strftime(out, n, "%Y%m%d", localtime_r(&now, &tm));
}

static void login_answer(const struct account *a, char *out, size_t n)
{
	char user[FIELD], date[16];
	today(date, sizeof date);
	snprintf(out, n, "{\"username\":%s,\"validdate\":\"%s\",\"curdate\":\"%s\"}", quote(a->user, user, sizeof user), a->valid, date);
}

/* ---- QR sessions ---- */

static int live(const struct session *s)
{
	return s->id[0] && time(NULL) - s->created < SESSION_SECONDS;
}

static struct session *find_session(const char *id)
{
	for (int i = 0; i < MAX_SESSIONS; i++)
		if (sessions[i].id[0] && strcmp(sessions[i].id, id) == 0)
			return live(&sessions[i]) ? &sessions[i] : NULL;
	return NULL;
}

/* Opens a session and writes the QR answer {msg, url, filename, sessionId} into out. */
static void new_session(int recovery, const char *user, unsigned int msg, char *out, size_t n)
{
	char cwd[FIELD], path[FIELD + 32], url[FIELD], q[3][2 * FIELD + 64];
	struct session *s = &sessions[session_serial % MAX_SESSIONS];
	memset(s, 0, sizeof *s);
	snprintf(s->id, sizeof s->id, "%lx%04x", (unsigned long)time(NULL), ++session_serial);
	snprintf(s->user, sizeof s->user, "%s", user);
	s->recovery = recovery;
	s->created = time(NULL);
	if (!getcwd(cwd, sizeof cwd))
		strcpy(cwd, ".");
	snprintf(path, sizeof path, "%s/BWDownload", cwd);
	mkdir(path, 0755);
	strcat(path, recovery ? "/pwdQRCode.png" : "/QRCode.png");
	snprintf(url, sizeof url, "dradelor://%s?session=%s", recovery ? "findpwd" : "login", s->id);
	snprintf(out, n, "{\"msg\":%u,\"url\":%s,\"filename\":%s,\"sessionId\":%s}", msg,
		quote(url, q[0], sizeof q[0]), quote(path, q[1], sizeof q[1]), quote(s->id, q[2], sizeof q[2]));
}

/* ---- requests ---- */

static void make_dirs(char *path)
{
	for (char *p = path + 1; *p; p++)
		if (*p == '/') { *p = 0; mkdir(path, 0755); *p = '/'; }
}

static int copy_file(const char *from, char *to)
{
	char buf[65536];
	size_t n;
	FILE *in = fopen(from, "rb"), *out;
	if (!in)
		return -1;
	make_dirs(to);
	out = fopen(to, "wb");
	if (!out) { fclose(in); return -1; }
	while ((n = fread(buf, 1, sizeof buf, in)) > 0)
		fwrite(buf, 1, n, out);
	fclose(in);
	return fclose(out);
}

/* Starts xdg-open on path without waiting for it: the middle child exits at once and is reaped. */
static void open_detached(const char *path)
{
	pid_t pid = fork();
	if (pid == 0) {
		if (fork() == 0) {
			execlp("xdg-open", "xdg-open", path, (char *)NULL);
			_exit(127);
		}
		_exit(0);
	}
	if (pid > 0)
		waitpid(pid, NULL, 0);
}

/* Works on one request; returns the answer's code (0 for none) and writes its param into out. */
static unsigned int handle(unsigned int msg, const char *json, char *out, size_t n)
{
	char user[FIELD], pwd[FIELD], field[FIELD], q[4][2 * FIELD + 64];
	struct account *a;
	struct session *s;
	json_field(json, "username", user);
	json_field(json, "pwd", pwd);
	switch (msg) {
	case UserLogin:
		a = find_account(user);
		if (a && strcasecmp(a->md5, pwd) == 0) {
			login_answer(a, out, n);
			return UserLogin;
		}
		snprintf(out, n, "账号或密码错误！");
		return LogError;
	case GetQRCode:
		new_session(0, "", GetQRCode, out, n);
		return GetQRCode;
	case GetUserStatus:
		json_field(json, "sessionId", field);
		s = find_session(field);
		if (!s || s->recovery) {
			snprintf(out, n, "{\"code\":3,\"msg\":\"二维码已失效，请重新获取！\"}");
			return GetUserFailer;
		}
		if (!s->confirmed || !(a = find_account(s->user))) {
			snprintf(out, n, "{\"code\":1,\"msg\":\"等待手机扫码确认\"}");
			return GetUserFailer;
		}
		login_answer(a, out, n);
		s->id[0] = 0;
		return GetUserStatus;
	case FindPassword:
		json_field(json, "type", field);
		if (strcmp(field, "1") == 0) {
			if (find_account(user)) {
				new_session(1, user, 1, out, n);
				return FindPassword;
			}
			snprintf(out, n, "{\"type\":1,\"strerror\":\"账号不存在！\"}");
			return FindPWDError;
		}
		if (strcmp(field, "2") == 0) {
			json_field(json, "sessionId", field);
			s = find_session(field);
			if (!s || !s->recovery || strcmp(s->user, user) != 0) {
				snprintf(out, n, "{\"returncode\":3,\"type\":2,\"strerror\":\"二维码已失效，请重新获取！\"}");
				return FindPWDError;
			}
			if (!s->confirmed) {
				snprintf(out, n, "{\"returncode\":2,\"type\":2}");
				return FindPWDError;
			}
			snprintf(out, n, "{\"msg\":2}");
			return FindPassword;
		}
		for (int i = 0; i < MAX_SESSIONS; i++) {
			s = &sessions[i];
			if (live(s) && s->recovery && s->confirmed && strcmp(s->user, user) == 0 && (a = find_account(user))) {
				snprintf(a->md5, sizeof a->md5, "%s", pwd);
				save_accounts();
				s->id[0] = 0;
				snprintf(out, n, "{\"msg\":3}");
				return FindPassword;
			}
		}
		snprintf(out, n, "{\"type\":3,\"strerror\":\"请先用手机扫码确认，再设置新密码！\"}");
		return FindPWDError;
	case PWDMODIFY:
		json_field(json, "oldpwd", field);
		a = find_account(user);
		if (a && strcasecmp(a->md5, field) == 0) {
			json_field(json, "newpwd", field);
			snprintf(a->md5, sizeof a->md5, "%s", field);
			save_accounts();
			snprintf(out, n, "%s", user);
			return PWDMODIFY;
		}
		snprintf(out, n, "原密码错误！");
		return PwdModifyError;
	case UserRelative: {
		char release[4][FIELD], date[16];
		a = find_account(user);
		if (read_lines("release.txt", release, 4) < 4) {
			json_field(json, "currversion", release[0]);
			release[1][0] = release[2][0] = 0;
			strcpy(release[3], "0");
		}
		today(date, sizeof date);
		snprintf(out, n, "{\"validdate\":\"%s\",\"curdate\":\"%s\",\"latestversion\":%s,\"downurl\":%s,\"packname\":%s,\"packsize\":%ld,\"username\":%s}",
			a ? a->valid : "", date, quote(release[0], q[0], sizeof q[0]), quote(release[1], q[1], sizeof q[1]),
			quote(release[2], q[2], sizeof q[2]), atol(release[3]), quote(user, q[3], sizeof q[3]));
		return UserRelative;
	}
	case DownFile:
		json_field(json, "url", field);
		json_field(json, "filename", pwd);
		copy_file(strncmp(field, "file://", 7) == 0 ? field + 7 : strncmp(field, "file:", 5) == 0 ? field + 5 : field, pwd);
		return 0;
	case RememberPwd: {
		FILE *f = fopen("rememberpwd.txt", "w");
		if (f) {
			fprintf(f, "%s\n%s\n", user, pwd);
			fclose(f);
		}
		return 0;
	}
	case ReadUserPwd: {
		char saved[2][FIELD];
		int found = read_lines("rememberpwd.txt", saved, 2) == 2;
		snprintf(out, n, "{\"msg\":%d,\"isexist\":%s,\"username\":%s,\"pwd\":%s}", ReadUserPwd, found ? "true" : "false",
			quote(found ? saved[0] : "", q[0], sizeof q[0]), quote(found ? saved[1] : "", q[1], sizeof q[1]));
		return ReadUserPwd;
	}
	case SetParam:
		json_field(json, "tag", field);
		for (int i = 0; i < MAX_PARAMS; i++)
			if (!params[i][0][0] || strcmp(params[i][0], field) == 0) {
				strcpy(params[i][0], field);
				json_field(json, "value", params[i][1]);
				break;
			}
		return 0;
	case ShellOpen:
		json_field(json, "path", field);
		if (access(field, F_OK) != 0) {
			snprintf(out, n, "文件不存在：%s", field);
			return ShowMsg;
		}
		open_detached(field);
		return 0;
	case InputCode:
		json_field(json, "code", field);
		snprintf(out, n, "%s", field);
		return InputCode;
	default:
		return 0;
	}
}

struct answer { unsigned int code; const char *text; };

static void *deliver(void *arg)
{
	struct answer *a = arg;
	callback(a->code, a->text);
	return NULL;
}

/* Sends an answer on a thread that ends with it, so that no thread of the stand-in stays attached to the
 * runtime that the callback runs in (Mono waits at exit for threads attached to it). */
static void send_answer(unsigned int code, const char *text)
{
	pthread_t thread;
	struct answer a = { code, text };
	if (callback && pthread_create(&thread, NULL, deliver, &a) == 0)
		pthread_join(thread, NULL);
}

static void *worker(void *unused)
{
	static char empty[] = "";
	(void)unused;
	for (;;) {
		char answer[16 * FIELD];
		unsigned int code;
		struct request *r;
		pthread_mutex_lock(&queue_lock);
		while (!queue_head)
			pthread_cond_wait(&queue_ready, &queue_lock);
		r = queue_head;
		queue_head = r->next;
		if (!queue_head)
			queue_tail = NULL;
		pthread_mutex_lock(&data_lock);
		pthread_mutex_unlock(&queue_lock);
		answer[0] = 0;
		code = handle(r->msg, r->json ? r->json : empty, answer, sizeof answer);
		pthread_mutex_unlock(&data_lock);
		if (code)
			send_answer(code, answer);
		free(r->json);
		free(r);
	}
	return NULL;
}

/* ---- exports ---- */

void dsetCallback(ui_callback cb)
{
	callback = cb;
}

void draiseEvent(unsigned int msg, const char *json)
{
	struct request *r = calloc(1, sizeof *r);
	r->msg = msg;
	r->json = json ? strdup(json) : NULL;
	pthread_mutex_lock(&queue_lock);
	if (queue_tail)
		queue_tail->next = r;
	else
		queue_head = r;
	queue_tail = r;
	pthread_cond_signal(&queue_ready);
	pthread_mutex_unlock(&queue_lock);
}

int dgetThreadCount(void)
{
	return (int)sysconf(_SC_NPROCESSORS_ONLN);
}

void dcreateThreadPool(int threadCount)
{
	struct utsname name;
	char version[32];
	int major = 0, minor = 0;
	for (int i = 0; i < threadCount; i++) {
		pthread_t thread;
		if (pthread_create(&thread, NULL, worker, NULL) == 0)
			pthread_detach(thread);
	}
	if (uname(&name) == 0)
		sscanf(name.release, "%d.%d", &major, &minor);
	snprintf(version, sizeof version, "%d-%d", major, minor);
	if (callback)
		callback(OsVersion, version);
}

/* The phone app's part: confirms session sessionId for user. Returns 0, or -1 for an unknown or expired
 * session, an unknown account, or a recovery session of another account. */
int dconfirmQRSession(const char *sessionId, const char *user)
{
	int result = -1;
	struct session *s;
	pthread_mutex_lock(&data_lock);
	s = find_session(sessionId);
	if (s && find_account(user) && (!s->recovery || strcmp(s->user, user) == 0)) {
		snprintf(s->user, sizeof s->user, "%s", user);
		s->confirmed = 1;
		result = 0;
	}
	pthread_mutex_unlock(&data_lock);
	return result;
}

/* The scanner's part: sends ScannerConnChange, "1" when connected is nonzero and "0" when it is 0, as the
 * workers send their answers. */
void dsetScannerConnected(int connected)
{
	send_answer(ScannerConnChange, connected ? "1" : "0");
}

/* Stand-in for CDRip.dll, the CD drive: there is no drive here. The folder named by the
   environment variable CDRIP_DISC is the disc in drive D, and its *.wav files, sorted by name,
   are its audio tracks (PCM as on a CD); more folders, separated by ':', are the discs in drives
   E, F and on. Without the variable there is no drive; with no .wav file in its folder, a drive
   has no CD ready. Extraction copies tracks into WAV files in the background, at four times
   real time, reporting progress as the callers expect. */
#include <dirent.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef void (*progress_cb)(int track, int count);

#define MAX_TRACKS 99
static char tracks[MAX_TRACKS][4096];
static int track_count;
static progress_cb progress, track_progress;
static pthread_t worker;
static volatile int running, stop;
static int job_tracks[MAX_TRACKS], job_count, job_single;
static char job_path[4096];

static char disc_folder[4096];

/* The folder of the disc in drive D + index, or NULL where there is no such drive. */
static const char *disc(int index)
{
    const char *list = index >= 0 ? getenv("CDRIP_DISC") : NULL, *end;
    for (; list && index > 0; index--)
        if ((list = strchr(list, ':'))) list++;
    if (!list) return NULL;
    end = strchr(list, ':');
    snprintf(disc_folder, sizeof disc_folder, "%.*s", end ? (int)(end - list) : (int)strlen(list), list);
    return disc_folder;
}

static int by_name(const void *a, const void *b) { return strcmp(a, b); }

static int load_tracks(char drive)
{
    const char *folder = disc(drive - 'D');
    DIR *dir = folder ? opendir(folder) : NULL;
    struct dirent *entry;
    track_count = 0;
    while (dir && (entry = readdir(dir)) && track_count < MAX_TRACKS) {
        size_t len = strlen(entry->d_name);
        if (len > 4 && strcasecmp(entry->d_name + len - 4, ".wav") == 0)
            snprintf(tracks[track_count++], sizeof tracks[0], "%s/%s", folder, entry->d_name);
    }
    if (dir) closedir(dir);
    qsort(tracks, track_count, sizeof tracks[0], by_name);
    return track_count;
}

/* Opens a track's WAV file at its audio data; gives the data's size and, in fmt, its format. */
static FILE *open_track(int trk, unsigned *size, unsigned char fmt[16])
{
    unsigned char header[12], chunk[8];
    FILE *f = (trk >= 0 && trk < track_count) ? fopen(tracks[trk], "rb") : NULL;
    if (!f || fread(header, 1, 12, f) != 12) goto fail;
    while (fread(chunk, 1, 8, f) == 8) {
        unsigned len = chunk[4] | chunk[5] << 8 | chunk[6] << 16 | (unsigned)chunk[7] << 24;
        if (memcmp(chunk, "data", 4) == 0) { *size = len; return f; }
        if (memcmp(chunk, "fmt ", 4) == 0 && fmt) {
            if (fread(fmt, 1, 16, f) != 16) goto fail;
            len -= 16;
        }
        fseek(f, len + (len & 1), SEEK_CUR);
    }
fail:
    if (f) fclose(f);
    return NULL;
}

static void put32(unsigned char *p, unsigned v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

static int percent(unsigned long long done, unsigned long long total)
{
    int p = total ? (int)(done * 100 / total) : 100;
    return p > 99 ? 99 : p; /* 100 is given only once the file is closed */
}

static void *extract(void *unused)
{
    unsigned char fmt[16] = {0}, header[44], buffer[8820];
    unsigned sizes[MAX_TRACKS], total = 0, byte_rate;
    unsigned long long done = 0;
    int i;
    char path[4096], *c;
    FILE *out, *in;

    for (i = 0; i < job_count; i++) {
        in = open_track(job_tracks[i], &sizes[i], fmt);
        if (!in) sizes[i] = 0; else fclose(in);
        total += sizes[i];
    }
    snprintf(path, sizeof path, "%s", job_path);
    for (c = path; *c; c++) if (*c == '\\') *c = '/';
    out = fopen(path, "wb");
    if (!out) { running = 0; return NULL; }
    memcpy(header, "RIFF", 4); put32(header + 4, 36 + total); memcpy(header + 8, "WAVEfmt ", 8);
    put32(header + 16, 16); memcpy(header + 20, fmt, 16); memcpy(header + 36, "data", 4); put32(header + 40, total);
    fwrite(header, 1, 44, out);
    byte_rate = fmt[8] | fmt[9] << 8 | fmt[10] << 16 | (unsigned)fmt[11] << 24;
    if (!byte_rate) byte_rate = 176400;

    for (i = 0; i < job_count && !stop; i++) {
        unsigned track_done = 0, n;
        in = open_track(job_tracks[i], &sizes[i], NULL);
        while (in && track_done < sizes[i] && !stop) {
            n = sizes[i] - track_done < sizeof buffer ? sizes[i] - track_done : sizeof buffer;
            n = fread(buffer, 1, n, in);
            if (n == 0) break;
            fwrite(buffer, 1, n, out);
            track_done += n; done += n;
            usleep((useconds_t)((unsigned long long)n * 250000 / byte_rate)); /* four times real time */
            if (job_single) {
                if (track_progress) track_progress(job_tracks[i], percent(track_done, sizes[i]));
                if (progress) progress(job_tracks[i], percent(done, total));
            } else if (progress) progress(job_tracks[i], percent(track_done, sizes[i]));
        }
        if (in) fclose(in);
    }
    fclose(out);
    if (!stop) {
        int last = job_tracks[job_count - 1];
        if (track_progress) track_progress(last, 100);
        if (progress) progress(last, 100);
    }
    running = 0;
    return NULL;
}

static int start(const int *trks, int count, const char *path, int single)
{
    if (running || count < 1 || count > MAX_TRACKS) return 1;
    memcpy(job_tracks, trks, count * sizeof *trks);
    job_count = count;
    job_single = single;
    snprintf(job_path, sizeof job_path, "%s", path);
    stop = 0; running = 1;
    if (pthread_create(&worker, NULL, extract, NULL) != 0) { running = 0; return 1; }
    pthread_detach(worker);
    return 0;
}

int RIP_GetCDDriveCount(void) { int count = 0; while (disc(count)) count++; return count; }
char RIP_GetCDDriveLetter(int index) { return disc(index) ? 'D' + index : 0; }
int RIP_IsCDReady(char drive) { return load_tracks(drive) > 0; }
int RIP_Open(char drive) { return load_tracks(drive) > 0; }
void RIP_Close(void) {}
int RIP_LockCD(void) { return 1; }
int RIP_UnlockCD(void) { return 1; }
int RIP_GetNumAudioTracks(void) { return track_count; }

int RIP_GetTrackTime(int trk)
{
    unsigned char fmt[16];
    unsigned size;
    FILE *f = open_track(trk, &size, fmt);
    unsigned byte_rate = f ? fmt[8] | fmt[9] << 8 | fmt[10] << 16 | (unsigned)fmt[11] << 24 : 0;
    if (f) fclose(f);
    return byte_rate ? (int)((size + byte_rate / 2) / byte_rate) : 0;
}

void RIP_SetProgressCallBack(progress_cb cb) { progress = cb; }
void RIP_SetTrackProgressCallBack(progress_cb cb) { track_progress = cb; }
int RIP_ExtractTrack(int trk, const char *path) { return start(&trk, 1, path, 0); }
int RIP_ExtractTracks(const int *trks, int count, const char *path) { return start(trks, count, path, 1); }
int RIP_IsDone(void) { return !running; }

void RIP_StopExtractTrack(void)
{
    stop = 1;
    while (running) usleep(10000);
}

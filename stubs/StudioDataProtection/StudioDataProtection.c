/*
 * Stand-in for the native StudioDataProtection.dll, which can't be had here. It does the work that
 * GalviNix.Data.Security asks of it: DPSetPassword derives a key from a password, DPProtect turns a
 * text into hex digits that only that key turns back, and DPUnprotect turns them back.
 * Strings come as UTF-16 (CharSet.Unicode), a bool as a 4-byte int.
 */
#include <stddef.h>
#include <stdint.h>

static int initialized;
static int enabled;
static uint64_t key;

/* splitmix64: the key stream of one text, started from the key. */
static uint64_t next_word(uint64_t *state)
{
    uint64_t z = (*state += 0x9E3779B97F4A7C15ULL);
    z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9ULL;
    z = (z ^ (z >> 27)) * 0x94D049BB133111EBULL;
    return z ^ (z >> 31);
}

int DPInitialize(int wnd_parent, const uint16_t *data_protection_file_path, int show_dialog)
{
    (void)wnd_parent;
    (void)show_dialog;
    if (data_protection_file_path == NULL || data_protection_file_path[0] == 0)
        return 0;
    initialized = 1;
    return 1;
}

int DPIsEnabled(void)
{
    return enabled;
}

/* FNV-1a over the password's UTF-16 units, then mixed; no configuration data is kept here. */
int DPSetPassword(const uint16_t *password, int using_key, const uint16_t *config_data, int max)
{
    (void)using_key;
    (void)config_data;
    (void)max;
    if (!initialized || password == NULL)
        return 0;
    uint64_t hash = 0xCBF29CE484222325ULL;
    for (; *password; password++) {
        hash ^= *password;
        hash *= 0x100000001B3ULL;
    }
    key = next_word(&hash);
    enabled = 1;
    return 1;
}

static const char hex_digits[] = "0123456789abcdef";

static int write_unit(uint16_t unit, uint16_t *text, int *length, int max)
{
    if (*length + 4 > max)
        return 0;
    for (int shift = 12; shift >= 0; shift -= 4)
        text[(*length)++] = hex_digits[(unit >> shift) & 0xF];
    return 1;
}

static int read_unit(const uint16_t *text, uint16_t *unit)
{
    unsigned value = 0;
    for (int i = 0; i < 4; i++) {
        uint16_t c = text[i];
        if (c >= '0' && c <= '9')
            value = value << 4 | (unsigned)(c - '0');
        else if (c >= 'a' && c <= 'f')
            value = value << 4 | (unsigned)(c - 'a' + 10);
        else
            return 0;
    }
    *unit = (uint16_t)value;
    return 1;
}

/* Four hex digits of key check, then four for each UTF-16 unit mixed with the key stream. */
uint16_t *DPProtect(const uint16_t *decrypted, uint16_t *encrypted, int max)
{
    if (encrypted == NULL || max < 1)
        return NULL;
    encrypted[0] = 0;
    if (!enabled || decrypted == NULL)
        return NULL;
    uint64_t state = key;
    int length = 0;
    if (!write_unit((uint16_t)next_word(&state), encrypted, &length, max))
        return NULL;
    for (; *decrypted; decrypted++) {
        if (!write_unit(*decrypted ^ (uint16_t)next_word(&state), encrypted, &length, max)) {
            encrypted[0] = 0;
            return NULL;
        }
    }
    encrypted[length] = 0;
    return encrypted;
}

/* A text that another key protected, or that is no protected text, gives an empty one. */
uint16_t *DPUnprotect(const uint16_t *encrypted, uint16_t *decrypted, int max)
{
    if (decrypted == NULL || max < 1)
        return NULL;
    decrypted[0] = 0;
    if (!enabled || encrypted == NULL)
        return NULL;
    uint64_t state = key;
    uint16_t unit;
    if (!read_unit(encrypted, &unit) || unit != (uint16_t)next_word(&state))
        return NULL;
    int length = 0;
    for (encrypted += 4; *encrypted; encrypted += 4) {
        if (length + 1 > max || !read_unit(encrypted, &unit)) {
            decrypted[0] = 0;
            return NULL;
        }
        decrypted[length++] = unit ^ (uint16_t)next_word(&state);
    }
    decrypted[length] = 0;
    return decrypted;
}

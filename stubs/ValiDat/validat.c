/*
 * Stand-in for the maker's native ValiDat.dll / ValiDat64.dll, which cannot be had here.
 * It exports only HashTextString, the one import of wdevtypes.wdbdefs that anything calls:
 * a one-way hash of the text, the upper-case hex SHA-256 of its UTF-8 bytes (64 characters).
 * Strings are BSTRs as Mono marshals them off Windows: a 4-byte byte count before the
 * UTF-16 characters, the block allocated with malloc.
 */
#include <stdint.h>
#include <stdlib.h>
#include <openssl/sha.h>

typedef uint16_t WCHAR;

static WCHAR *alloc_bstr(size_t chars)
{
    uint32_t *block = malloc(sizeof(uint32_t) + (chars + 1) * sizeof(WCHAR));
    if (!block) return NULL;
    block[0] = (uint32_t)(chars * sizeof(WCHAR));
    return (WCHAR *)(block + 1);
}

/* UTF-16 to UTF-8; returns the byte count written into out (at least 4 bytes a char). */
static size_t to_utf8(const WCHAR *s, size_t n, unsigned char *out)
{
    size_t o = 0;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) out[o++] = (unsigned char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    return o;
}

int HashTextString(const WCHAR *sTextIn, WCHAR **sHash)
{
    static const char hex[] = "0123456789ABCDEF";
    unsigned char digest[SHA256_DIGEST_LENGTH];
    size_t n = sTextIn ? ((const uint32_t *)sTextIn)[-1] / sizeof(WCHAR) : 0;
    unsigned char *utf8 = malloc(n * 4 + 1);
    if (!utf8) return 1;
    size_t len = to_utf8(sTextIn, n, utf8);
    SHA256(utf8, len, digest);
    free(utf8);
    WCHAR *out = alloc_bstr(2 * SHA256_DIGEST_LENGTH);
    if (!out) return 1;
    for (int i = 0; i < SHA256_DIGEST_LENGTH; i++) {
        out[2 * i] = hex[digest[i] >> 4];
        out[2 * i + 1] = hex[digest[i] & 15];
    }
    out[2 * SHA256_DIGEST_LENGTH] = 0;
    *sHash = out;
    return 0;
}

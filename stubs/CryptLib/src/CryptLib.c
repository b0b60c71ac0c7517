/*
 * Stand-in for CryptLib.dll, the password library whose exports #1 (Encrypt) and #2 (Decrypt) the option manager
 * (005, class Cryptogram) calls to keep passwords encrypted in the profile. This one encrypts with a keystream made
 * from the password (FNV-1a seeded xorshift); the output has the length of the input, and a call with no
 * destination only reports that length. The two functions are exported under the names "#1" and "#2", as the
 * callers import them.
 */
#include <stddef.h>
#include <stdint.h>

static void crypt_stream(unsigned char *dest, const unsigned char *source, uint32_t count, const uint16_t *password)
{
	uint64_t state = 1469598103934665603ULL;
	uint32_t i;

	for (i = 0; password != NULL && password[i] != 0; i++)
	{
		state ^= password[i];
		state *= 1099511628211ULL;
	}
	if (state == 0)
	{
		state = 88172645463325252ULL;
	}
	for (i = 0; i < count; i++)
	{
		state ^= state << 13;
		state ^= state >> 7;
		state ^= state << 17;
		dest[i] = source[i] ^ (unsigned char)(state >> 24);
	}
}

static int transform(unsigned char *dest, uint32_t *destCount, const unsigned char *source, uint32_t sourceCount,
	const uint16_t *password)
{
	if (destCount == NULL || (source == NULL && sourceCount > 0))
	{
		return 0;
	}
	*destCount = sourceCount;
	if (dest != NULL)
	{
		crypt_stream(dest, source, sourceCount, password);
	}
	return 1;
}

int CryptLibEncrypt(unsigned char *dest, uint32_t *destCount, const unsigned char *source, uint32_t sourceCount,
	const uint16_t *password) __asm__("\"#1\"");
int CryptLibDecrypt(unsigned char *dest, uint32_t *destCount, const unsigned char *source, uint32_t sourceCount,
	const uint16_t *password) __asm__("\"#2\"");

int CryptLibEncrypt(unsigned char *dest, uint32_t *destCount, const unsigned char *source, uint32_t sourceCount,
	const uint16_t *password)
{
	return transform(dest, destCount, source, sourceCount, password);
}

int CryptLibDecrypt(unsigned char *dest, uint32_t *destCount, const unsigned char *source, uint32_t sourceCount,
	const uint16_t *password)
{
	return transform(dest, destCount, source, sourceCount, password);
}

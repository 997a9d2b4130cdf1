/*
 * Pads, encrypts and decrypts byte buffers in place, 8 bytes at a time, through Des: mode 0
 * encrypts and mode 1 decrypts. Helpers cover byte copy, XOR and rotation of 56-bit blocks.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security;
using Json;
using Microsoft.VisualC;

internal partial class Module1
{
	internal unsafe static void Movram(sbyte* source, sbyte* target, sbyte length)
	{
		for (sbyte b = 0; b < length; b = (sbyte)(b + 1))
		{
			target[b] = source[b];
		}
	}

	internal unsafe static void Doxor(sbyte* sourceaddr, sbyte* targetaddr, sbyte length)
	{
		for (sbyte b = 0; b < length; b = (sbyte)(b + 1))
		{
			sourceaddr[b] ^= targetaddr[b];
		}
	}

	internal unsafe static void RotateBlockLeft(sbyte* dat)
	{
		sbyte b = Getbit(dat, 1);
		for (sbyte b2 = 0; b2 < 7; b2 = (sbyte)(b2 + 1))
		{
			dat[b2] = (sbyte)((int)*(dat + (nint)b2) << 1);
			if (b2 != 6)
			{
				Setbit(dat + (nint)b2, 8, Getbit(dat + (nint)(b2 + 1), 1));
			}
		}
		Setbit(dat, 56, Getbit(dat, 28));
		Setbit(dat, 28, b);
	}

	internal unsafe static void RotateBlockRight(sbyte* dat)
	{
		sbyte b = (sbyte)Getbit(dat, 56);
		for (int i = 6; i >= 0; i--)
		{
			dat[i] = (sbyte)((int)*(dat + (nint)i) >> 1);
			if (i != 0)
			{
				Setbit(dat + (nint)i, 1, Getbit(dat + (nint)(i - 1), 8));
			}
		}
		Setbit(dat, 1, Getbit(dat, 29));
		Setbit(dat, 29, b);
	}

	internal unsafe static int dataEncrypt(sbyte* data, int dlen, sbyte* keyl, sbyte* keyr, sbyte keylen)
	{
		sbyte* ptr = (sbyte*)AllocateBuffer((uint)(dlen + 16));
		memset(ptr, 0, (uint)(dlen + 16));
		memcpy(ptr, data, (uint)dlen);
		// For dlen >= 0 the pad is 1 to 8 bytes, each byte equal to the count. For example, dlen
		// 13 adds 3 bytes for 16 in all, and dlen 16 adds a full 8 bytes for 24.
		int num = dlen % 8;
		if (num >= 0)
		{
			num = 8 - num;
			memset(ptr + dlen, num, (uint)num);
			for (int i = 0; i < (dlen + num) / 8; i++)
			{
				Des(ptr + i * 8, keyl, 0);
			}
			// The caller's data buffer must have room for dlen + num bytes, which is up to 8 bytes
			// more than dlen.
			memcpy(data, ptr, (uint)(dlen + num));
		}
		FreeBuffer(ptr);
		return dlen + num;
	}

	internal unsafe static int dataDecrypt(sbyte* data, int dlen, sbyte* keyl, sbyte* keyr, sbyte keylen)
	{
		int result = 0;
		if ((int)keylen == 8)
		{
			for (int i = 0; i < dlen / 8; i++)
			{
				Des(data + i * 8, keyl, 1);
			}
		}
		// The last byte is read as the pad count, so dlen must be at least 1. A 16-byte buffer
		// ending in 3 returns 13. Any count outside 1 to 8 zeroes data[0] and returns 0.
		int num = (int)data[dlen - 1];
		if (num > 0 && num <= 8)
		{
			data[dlen - num] = 0;
			result = dlen - num;
		}
		else
		{
			*data = 0;
		}
		return result;
	}

	internal unsafe static CString* GetDoc(CMarkup* d)
	{
		return (CString*)d;
	}
}

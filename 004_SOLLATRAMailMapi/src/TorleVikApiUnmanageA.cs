/*
 * Holds the MAPI session handle in a struct on the unmanaged heap, with Module1 managing its life.
 * NewMapiApi allocates the struct and zeroes the handle. Dispose logs off when a handle is set and
 * then clears it. DeleteMapiApi does the same and also frees the memory when bit 0 of flags is
 * set. Because the struct lives outside the GC heap, its address stays fixed, so Connect can write
 * the handle into it directly.
 */
using System;
using System.Runtime.InteropServices;
using MAPI32;

namespace SOLLATRA.Mail.Mapi
{
    /// <summary>
    /// MAPIセッションを保持するネイティブ部
    /// </summary>
    struct TorleVikApiUnmanageA
    {
        public IntPtr m_hSession;
    }
}

/// <summary>
/// TorleVikApiUnmanageA の生成・破棄とログオフ
/// </summary>
static unsafe class Module1
{
    internal static SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA* NewMapiApi()
    {
        // AllocHGlobal does not clear memory, so the handle must be zeroed explicitly.
        var api = (SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA*)Marshal.AllocHGlobal(sizeof(SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA));
        api->m_hSession = IntPtr.Zero;
        return api;
    }

    /// <summary>
    /// MAPIセッションからログオフする
    /// </summary>
    internal static void user_forced_off(SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA* api)
    {
        // A zero handle means there is no logon, so logoff is skipped.
        if (api->m_hSession != IntPtr.Zero)
            SimpleMapi.MAPILogoff(api->m_hSession, IntPtr.Zero, 0, 0);
    }

    internal static void Release(SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA* api)
    {
        // Clearing the handle makes a second Dispose skip the logoff.
        api->m_hSession = IntPtr.Zero;
    }

    internal static void Dispose(SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA* api)
    {
        user_forced_off(api);
        Release(api);
    }

    internal static void DestroyMapiApi(SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA* api)
    {
        Dispose(api);
    }

    internal static void DeleteMapiApi(SOLLATRA.Mail.Mapi.TorleVikApiUnmanageA* api, uint flags)
    {
        DestroyMapiApi(api);
        // With bit 0 clear, the struct stays allocated and reusable, with a zero handle.
        if ((flags & 1u) != 0)
            delete(api);
    }

    internal static void delete(void* p)
    {
        // After this call the pointer is invalid and must not be dereferenced.
        Marshal.FreeHGlobal((IntPtr)p);
    }
}

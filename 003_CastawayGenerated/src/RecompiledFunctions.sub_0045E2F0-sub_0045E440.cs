/*
 * Two routines that run MIPS-style code against an emulated register file and RAM. Register 29 is
 * the stack pointer, 31 the return address, 4 to 7 hold the arguments, 2 the result, and register
 * 0 always reads zero. sub_0045E2F0 looks up an object through sub_004127D8, reads the byte at
 * offset 26 of that object's field at offset 20 and the same byte of its second argument, and
 * dispatches to one of four handlers for the value pairs 8 and 32. It then releases the lookup
 * with sub_004525B8. sub_0045E440 builds a descriptor on its stack and asks an object reached from
 * a fixed global for a new object through a table of offset and function pairs. It optionally
 * fills that object by copying from a caller buffer, then returns it.
 */
#pragma warning disable CS0219, CS0164, CS0162

using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
/// <summary>
/// Function: sub_0045E2F0 at 0x0045E2F0
/// </summary>
public static unsafe void sub_0045E2F0(CpuContext* ctx, byte* ram)
{
    // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, frame setup
    // included.
    if (RuntimeDispatcher.CheckEntry(0x0045E2F0u, ctx, ram)) return;
    bool branchTaken;
    // Opens an 80-byte frame; registers 16 to 19 are saved as full 128-bit values and the return
    // address as 64 bits, and every exit path reloads them from these offsets.
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    // Adding register 0 is a plain copy: register 2 takes the first argument, 16 the second and 19
    // the third.
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
    Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
    ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
    // A null first or second argument returns 0 without calling anything.
    branchTaken = (ctx->GetU64(2) == ctx->GetU64(0));
    Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (branchTaken) goto L_returnZero;
    branchTaken = (ctx->GetU64(16) == ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    if (branchTaken) goto L_returnZero;
    // The first argument for sub_004127D8 is 5832704 + 7152 = 5839856, built in two steps; the
    // caller's first argument moves to register 5, and registers 6, 7 and the result holder 18
    // start at zero.
    ctx->SetS32(4, 5832704);
    ctx->SetS32(4, ctx->GetS32(4) + 7152);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
    // Register 31 gets the address following the call, as a jump-and-link would, so the callee's
    // return comes back here.
    ctx->SetU64(31, 0x0045e338u);
    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
    sub_004127D8(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    branchTaken = (ctx->GetU64(17) == ctx->GetU64(0));
    // Register 2 is cleared while the test is pending, so a null lookup result, and later a zero
    // field, both return 0.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    if (branchTaken) goto L_restoreS0;
    // A zero word at offset 20 skips the release call, while a word equal to the second argument
    // releases the object and still returns 0.
    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 20u));
    branchTaken = (ctx->GetU64(4) == ctx->GetU64(0));
    if (branchTaken) goto L_earlyRestoreS0;
    branchTaken = (ctx->GetU64(4) == ctx->GetU64(16));
    if (!branchTaken) goto L_compareTypes;
    ctx->SetU64(31, 0x0045e360u);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_004525B8(ctx, ram);
L_returnZero:
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    goto L_restoreS0;
L_compareTypes:
    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 26u));
    ctx->SetS32(2, 32);
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(2));
    if (!branchTaken) goto L_check8;
    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 26u));
    branchTaken = (ctx->GetU64(2) == ctx->GetU64(3));
    if (!branchTaken) goto L_check8;
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 0x0045e38cu);
    // The caller's third argument is passed on to the handler, and its result becomes the return
    // value.
    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0045ECF8(ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    goto L_release;
L_check8:
    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 26u));
    ctx->SetS32(2, 8);
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(2));
    if (!branchTaken) goto L_check32;
    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(16) + 26u));
    ctx->SetS32(2, 32);
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(2));
    if (!branchTaken) goto L_check32;
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 0x0045e3bcu);
    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0045EA18(ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    goto L_release;
L_check32:
    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 26u));
    ctx->SetS32(2, 32);
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(2));
    if (!branchTaken) goto L_check8Again;
    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(16) + 26u));
    ctx->SetS32(2, 8);
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(2));
    if (!branchTaken) goto L_check8Again;
    // Unlike the first two handlers, register 6 is not loaded before this call.
    ctx->SetU64(31, 0x0045e3e8u);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0045E5C8(ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    goto L_release;
L_check8Again:
    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 26u));
    ctx->SetS32(2, 8);
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(2));
    if (!branchTaken) goto L_release;
    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 26u));
    branchTaken = (ctx->GetU64(2) == ctx->GetU64(3));
    if (!branchTaken) goto L_release;
    ctx->SetU64(31, 0x0045e410u);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0045F040(ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
L_release:
    ctx->SetU64(31, 0x0045e41cu);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_004525B8(ctx, ram);
    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
L_restoreS0:
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
L_restoreSaved:
    ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
L_earlyRestoreS0:
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
    goto L_restoreSaved;
}

/// <summary>
/// Function: sub_0045E440 at 0x0045E440
/// </summary>
public static unsafe void sub_0045E440(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x0045E440u, ctx, ram)) return;
    bool branchTaken;
    bool doWhileCond;
    // Opens a 112-byte frame and builds a descriptor at its base: the third argument as a halfword
    // at 16, the second at 18, and the first as a word at 28. Fixed values go in as 2048 at 8, 256
    // at 20, 2 at 25, 8 at 26 and 32 at 27, with zeros at 0, 4, 22 and 24.
    ctx->SetS32(29, ctx->GetS32(29) + -112);
    ctx->SetS32(11, 32);
    Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(6));
    ctx->SetS32(2, 8);
    ctx->SetS32(3, 256);
    ctx->SetS32(8, 2);
    ctx->SetS32(9, 2048);
    ctx->SetS32(10, 4849664);
    Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
    Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
    Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(5));
    // The fourth argument is the copy source; when it is null the new object is returned without
    // being filled.
    ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
    Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(4));
    // Register 5 points at the descriptor for the indirect call below.
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
    Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
    Write8(ctx, ram, ctx->GetU32(29) + 26u, (byte)ctx->GetU32(2));
    Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(3));
    Write8(ctx, ram, ctx->GetU32(29) + 25u, (byte)ctx->GetU32(8));
    Write8(ctx, ram, ctx->GetU32(29) + 27u, (byte)ctx->GetU32(11));
    Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(9));
    Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
    Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
    Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(0));
    Write8(ctx, ram, ctx->GetU32(29) + 24u, (byte)ctx->GetU32(0));
    // The object stored at 4849664 + 1832 has, as its first word, a table pointer whose entries
    // are a signed 16-bit offset followed by a function address. The offset is added to the object
    // pointer to form the first argument, and the function is called through
    // RuntimeDispatcher.CallIndirect; later calls repeat this on the new object's table at its
    // offset 36.
    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(10) + 1832u));
    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6)));
    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 200u));
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 204u));
    ctx->SetU64(31, 0x0045e4bcu);
    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    branchTaken = (ctx->GetU64(17) == ctx->GetU64(0));
    // Register 16 keeps the created object for every later call and as the return value.
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    if (branchTaken) goto L_done;
    ctx->SetU64(31, 0x0045e4ccu);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_004642F8(ctx, ram);
    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 36u));
    // The result of sub_004642F8 is kept in register 18 and handed to sub_00464350 at the end.
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 56u));
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60u));
    ctx->SetU64(31, 0x0045e4e8u);
    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 36u));
    // This entry gets pointers to stack words 32 and 36 in registers 6 and 7.
    ctx->SetS32(6, ctx->GetS32(29) + 32);
    ctx->SetS32(7, ctx->GetS32(29) + 36);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 64u));
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 68u));
    ctx->SetU64(31, 0x0045e508u);
    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 36u));
    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 72u));
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 76u));
    ctx->SetU64(31, 0x0045e51cu);
    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    // The entry at offsets 72 and 76 returns the destination address for the copy.
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    // The byte count is the halfword at offset 20 times the byte at offset 27 shifted right by 3,
    // for example 256 × (32 >> 3) = 1024. Only the low 32 bits of the product are kept, and LO and
    // HI are written as a multiply instruction would.
    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(16) + 20u));
    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 27u));
    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
    {
        long _dmult_result = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)_dmult_result;
        ctx->HI = (ulong)(int)(_dmult_result >> 32);
        ctx->SetS32(3, (int)_dmult_result);
    }
    // A zero count skips the copy, which both loops need because they test the counter only after
    // the first transfer.
    branchTaken = (ctx->GetU64(3) == ctx->GetU64(0));
    // Destination, source and count are ORed together. If the low two bits of the result are
    // clear, count / 4 words are copied (1024 bytes gives 256 words); otherwise bytes are copied
    // one at a time.
    ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(17));
    if (branchTaken) goto L_copyDone;
    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
    ctx->SetU64(2, ctx->GetU64(2) & 3ul);
    branchTaken = ((ctx->GetU64(2) == ctx->GetU64(0)));
    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
    if (!branchTaken) goto L_byteCopy;
    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);

    do {
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7)));
    ctx->SetS32(3, ctx->GetS32(3) + -1);
    ctx->SetS32(7, ctx->GetS32(7) + 4);
    Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
    doWhileCond = (ctx->GetU64(3) == ctx->GetU64(0));
    ctx->SetS32(4, ctx->GetS32(4) + 4);
} while (!doWhileCond);

    // After either loop, register 2 reloads the table pointer from offset 36 of the new object.
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 36u));
    goto L_finish;
L_byteCopy:

    do {
    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(7)));
    ctx->SetS32(3, ctx->GetS32(3) + -1);
    ctx->SetS32(7, ctx->GetS32(7) + 1);
    Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
    doWhileCond = (ctx->GetU64(3) == ctx->GetU64(0));
    ctx->SetS32(4, ctx->GetS32(4) + 1);
} while (!doWhileCond);

L_copyDone:
    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 36u));
L_finish:
    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 112u));
    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 116u));
    ctx->SetU64(31, 0x0045e59cu);
    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 0x0045e5a8u);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_00464350(ctx, ram);
L_done:
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetS32(29, ctx->GetS32(29) + 112);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
}
}
}
#pragma warning restore CS0219, CS0164, CS0162

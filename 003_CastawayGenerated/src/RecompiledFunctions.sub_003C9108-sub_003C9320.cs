/*
 * Two routines fill the same record layout on an emulated CPU state, where register 29 is the
 * stack pointer and register 31 the return address. sub_003C9108 reads fields through indirect
 * calls on a source object, while sub_003C9320 reads them through sub_00463750 from an advancing
 * cursor and returns the bytes consumed. Both first read a 4-byte word into the frame and fill the
 * record only when that word is zero. Each then calls sub_0047C954 and rewrites the record's
 * leading bytes from the frame, dropping bytes equal to 32 and ending with a zero byte.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record address in register 4 and the source object in register 5, and keeps them
    /// in registers 18 and 17 across all calls. Every read follows one pattern. The word at
    /// object+40 points to a table: its signed 16-bit entry at +24 is added to the object address
    /// to form register 4, and its word at +28 is the call target. Register 5 is the destination
    /// and register 6 the byte count.
    /// </summary>
    public static unsafe void sub_003C9108(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once, before any frame or register
        // change.
        if (RuntimeDispatcher.CheckEntry(0x003C9108u, ctx, ram)) return;
        // Reserves a 160-byte frame. Saved registers 16 to 19 go at offsets 96 to 159 and the
        // return address at 80, and all are restored at the end whichever branch runs.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        // Frame offset 64 receives the first 4-byte read, which decides whether anything else is
        // read.
        ctx->SetS32(5, ctx->GetS32(29) + 64);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
        var t0 = ctx->GetU32(2);
        // Register 31 is set to the address the call returns to, as at every call below. The
        // caller's own return address survives only in the frame slot at 80.
        ctx->SetU64(31, 0x003C9144u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64u)));
        // The record is filled only when this word is zero; any other value skips to the register
        // restore and leaves the record untouched.
        var cond_165 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        if (!cond_165)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
            // The first read puts 64 bytes at the start of the record. Register 19 is zeroed here
            // as the entry index for the loop.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, 64);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
            var t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003C9170u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
            ctx->SetS32(5, ctx->GetS32(18) + 64);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
            var t2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003C918Cu);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
            // The second and third reads put 4 bytes at record+64 and 4 bytes at record+68; the
            // latter is the entry count used below.
            ctx->SetS32(5, ctx->GetS32(18) + 68);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
            var t3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003C91A8u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            // sub_00101CD8 gets record+72, the count and zero. Afterwards the word at record+72 is
            // used as the base address of count entries of 96 bytes each.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 68u)));
            ctx->SetS32(4, ctx->GetS32(18) + 72);
            ctx->SetU64(31, 0x003C91B8u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00101CD8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 68u)));
            // A count of zero or less skips the entry loop. The comparison is signed, so a
            // negative count also skips it.
            var cond_430 = !(ctx->GetS64(2) > 0L);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!cond_430)
            {
                // Register 3 holds the 96-byte stride for the multiply. It is reset to 96 at the
                // end of each pass because it is reused for the count comparison.
                ctx->SetS32(3, 96);
                bool cond_545;
                do{
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    // The multiply uses the index before it is incremented, so pass i targets
                    // base+i*96; for example, index 2 gives offset 192. LO and HI receive the
                    // product's low and high halves.
                    var t4_22a = (long)ctx->GetS32(19) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)t4_22a;
                    ctx->HI = (ulong)(int)(t4_22a >> 32);
                    ctx->SetS32(3, (int)t4_22a);
                    // The base at record+72 is reloaded on every pass rather than held across
                    // calls.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72u)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 24u))));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 28u)));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    var t5 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C91F4u);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                    // Each entry is filled by seven reads of 4, 12, 64, 4, 4, 4 and 4 bytes at
                    // offsets 0, 4, 16, 80, 84, 88 and 92, which covers exactly the 96-byte
                    // stride.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    ctx->SetS32(5, ctx->GetS32(16) + 4);
                    ctx->SetS32(6, 12);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                    var t6 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C9210u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    ctx->SetS32(5, ctx->GetS32(16) + 16);
                    ctx->SetS32(6, 64);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                    var t7 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C922Cu);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    ctx->SetS32(5, ctx->GetS32(16) + 80);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                    var t8 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C9248u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    ctx->SetS32(5, ctx->GetS32(16) + 84);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                    var t9 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C9264u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    ctx->SetS32(5, ctx->GetS32(16) + 88);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                    var t10 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C9280u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t10, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                    ctx->SetS32(5, ctx->GetS32(16) + 92);
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                    var t11 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C929Cu);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t11, ctx, ram);
                    // The count at record+68 is reread after the reads and compared, signed,
                    // against the incremented index, so the loop runs while index < count. With
                    // count 3 it makes passes 0, 1 and 2.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 68u)));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(19) < ctx->GetS64(3)) ? 1 : 0));
                    cond_545 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(3, 96);
                }while(cond_545);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x003C92B8u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_0047C954 gets the frame base and the record. The bytes at the frame start are
            // then copied back into the record.
            sub_0047C954(ctx, ram);
            // Register 17 becomes the write index and register 16 the read index, both starting at
            // zero. Register 19 holds the byte value 32, which is left out of the copy.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(19, 32);
            while (true)
            {
                ctx->SetU64(31, 0x003C92ECu);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_0047CA6C is called with the frame base on every pass, and its register-2
                // result is the read limit. The loop ends when the read index is no longer below
                // that limit (signed comparison).
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                var cond_735 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(16));
                if (!cond_735) break;
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3)))));
                // The byte is compared sign-extended but copied zero-extended. Both hold the same
                // low 8 bits, so the stored byte matches the read byte.
                var cond_662 = ctx->GetU64(2) == ctx->GetU64(19);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3))));
                if (!cond_662)
                {
                    // Only bytes other than 32 are stored, at record+write index. For example,
                    // frame bytes 65, 32, 66 with limit 3 become 65, 66 and a write index of 2.
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(17));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2)), ((byte)(ctx->GetU32(4))));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            // A zero byte is written right after the last kept byte, even when no byte was kept.
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(17));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2)), ((byte)(ctx->GetU32(0))));
            // Register 16 served as the read index, so its saved value is reloaded here. The other
            // saved registers are restored below on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Control goes back through OnReturn with the restored caller return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes the record in register 4 (kept in 19) and a byte cursor in register 5 (kept in 17,
    /// with its start kept in 21). Each sub_00463750 call gets a record address, the current cursor
    /// and a byte count. The cursor then advances by that count, so the fields come from
    /// consecutive bytes. Register 2 returns how far the cursor moved.
    /// </summary>
    public static unsafe void sub_003C9320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C9320u, ctx, ram)) return;
        // Reserves a 192-byte frame. Registers 16 to 21 are saved at 96 to 191 and the return
        // address at 80.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(18));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(20));
        ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(31));
        ctx->SetU64(31, 0x003C935Cu);
        // The cursor advances before the call, but register 5 still holds the old value, so the
        // 4-byte read starts at the original position.
        ctx->SetS32(17, ctx->GetS32(17) + 4);
        sub_00463750(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64u)));
        var cond_171 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The bytes consumed so far, 4, form the result when the flag is nonzero and the record is
        // left untouched.
        ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(21));
        if (!cond_171)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 64);
            ctx->SetU64(31, 0x003C937Cu);
            // The reads follow the same order as in sub_003C9108: 64 bytes to record+0, 4 to
            // record+64 and 4 to record+68. The count and sub_00101CD8 then set up the entry area
            // at record+72.
            ctx->SetS32(17, ctx->GetS32(17) + 64);
            sub_00463750(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(19) + 64);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x003C9394u);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(19) + 68);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x003C93A8u);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_00463750(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 68u)));
            ctx->SetS32(4, ctx->GetS32(19) + 72);
            ctx->SetU64(31, 0x003C93B8u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00101CD8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 68u)));
            // A signed test: a count of zero or below skips the entries. Register 20 starts at 0
            // as the byte offset of the current entry.
            var cond_421 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_421)
            {
                // The entry base is loaded before the first pass and reloaded at the end of each
                // later pass. It is then offset by register 20, which grows by 96 each pass.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 72u)));
                while (true)
                {
                    // Each pass consumes 96 bytes from the cursor in seven pieces of 4, 12, 64, 4,
                    // 4, 4 and 4 bytes, placed at entry offsets 0, 4, 16, 80, 84, 88 and 92.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(20));
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003C93E8u);
                    ctx->SetS32(20, ctx->GetS32(20) + 96);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 4);
                    ctx->SetS32(6, 12);
                    ctx->SetU64(31, 0x003C93FCu);
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 16);
                    ctx->SetS32(6, 64);
                    ctx->SetU64(31, 0x003C9410u);
                    ctx->SetS32(17, ctx->GetS32(17) + 64);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 80);
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 0x003C9424u);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 84);
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 0x003C9438u);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 88);
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 0x003C944Cu);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    sub_00463750(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 92);
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 0x003C9460u);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    sub_00463750(ctx, ram);
                    // The loop exits once the incremented counter in register 18 is no longer
                    // below the reread count. Because entry is guarded by count > 0, at least one
                    // entry is read.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 68u)));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1 : 0));
                    var cond_684 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    if (!cond_684) break;
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 72u)));
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003C947Cu);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            // Registers 18 and 16 are reset as the write and read indices for the copy into the
            // record. Register 20 now holds 32, the byte value that is dropped.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(20, 32);
            while (true)
            {
                ctx->SetU64(31, 0x003C94B4u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                var cond_803 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(16));
                if (!cond_803) break;
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3)))));
                var cond_710 = ctx->GetU64(2) == ctx->GetU64(20);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3))));
                if (!cond_710)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2)), ((byte)(ctx->GetU32(4))));
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            // The zero terminator goes right after the kept bytes.
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(18));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2)), ((byte)(ctx->GetU32(0))));
            // The final result is the cursor distance; for count 2 it is 4 + 64 + 4 + 4 + 2*96 =
            // 268 bytes.
            ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(21));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

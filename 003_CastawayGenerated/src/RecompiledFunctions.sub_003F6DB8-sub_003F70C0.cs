/*
 * Guest-side routines that work on an emulated register file (CpuContext) and a flat RAM buffer,
 * reaching guest memory only through Ps2Memory. Every method first offers its entry address to
 * RuntimeDispatcher.CheckEntry and returns at once if that call returns true; every method that
 * runs to its end hands register 31 to RuntimeDispatcher.OnReturn. Three of them keep an object
 * pointer in register 16 (and a second one in register 17). They save those registers and register
 * 31 in a stack frame addressed by register 29, then make indirect calls through a table whose
 * address the object holds at offset 96. sub_003F6EC0 makes no calls and fills a run of 80-byte
 * records from a list of 12-byte entries.
 */
using System.Numerics;
using Castaway.Core;
using static Castaway.Core.CpuContext;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Makes seven calls through the table of the object passed in register 5, each with its own
    /// set of argument values in some of registers 5 to 9 and FPU register 12. The code relies on
    /// register 16 holding the object across every call, and re-reads everything else after each
    /// one.
    /// </summary>
    public static void sub_003F6DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F6DB8, ctx, ram)) return;
        // Opens a 32-byte frame with the 128-bit register 16 at sp+16 and register 31 at sp+0. The
        // epilogue reads the same slots back, so the frame size and the offsets must change
        // together.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + -32));
        // Register 0 (zero under the MIPS register convention) is summed into register 6 as the
        // first call's extra argument. The incoming register 4 is never read, because it is
        // replaced before the first call.
        ctx->SetU64(6, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // The incoming object pointer moves from register 5 into register 16 before register 5 is
        // reused as an argument.
        ctx->SetU64(16, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        // Every call here follows one pattern. It loads the table pointer from the object at
        // offset 96 and reads an 8-byte slot: a sign-extended 16-bit offset at slot+0 and a call
        // target at slot+4. It adds the offset to the object pointer to get register 4, loads
        // register 31 with a fixed value, then calls. Example: object 0x00100000 with halfword
        // 0xFFF8 at table+296 gives register 4 = 0x000FFFF8.
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 296))));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 300))));
        uint bTarget = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(4156900));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(bTarget, ctx, ram);
        // Only register 16 is carried across calls, so the table pointer is fetched again from
        // offset 96 before every slot.
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 320))));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 324))));
        uint cTarget = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(4156924));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(cTarget, ctx, ram);
        ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetS32(5, 72);
        ctx->SetU64(6, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(7)) + 344))));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + 348))));
        uint dTarget = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4156952));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(dTarget, ctx, ram);
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        // The slot at 552/556 takes the largest argument set: FPU register 12 cleared from
        // register 0, registers 5 to 7 set to 2, register 8 to 1 and register 9 cleared. All of
        // these must be in place before the call.
        ctx->SetU64(9, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(5, 2);
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 552))));
        ctx->SetS32(6, 2);
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 556))));
        ctx->SetS32(7, 2);
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        uint eTarget = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(4156996));
        // Register 8 is set after register 31 but still before the call, so it is part of the
        // argument set.
        ctx->SetS32(8, 1);
        RuntimeDispatcher.CallIndirect(eTarget, ctx, ram);
        ctx->SetS32(9, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetU64(8, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(9)) + 472))));
        ctx->SetU64(7, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9)) + 476))));
        uint fTarget = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4157032));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(fTarget, ctx, ram);
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        // Register 1 carries a fixed bit pattern into FPU register 12 as a raw 32-bit copy, not a
        // numeric conversion.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(6, 5);
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 480))));
        ctx->SetU64(7, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 484))));
        uint gTarget = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4157072));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(gTarget, ctx, ram);
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(6, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 528))));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 532))));
        uint hTarget = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4157100));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(hTarget, ctx, ram);
        // Restores register 16 and register 31 from the prologue's slots and releases the 32 bytes
        // before register 31 goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For the object in register 4, takes count = word at +56. It copies the three words of each
    /// entry i from the 12-byte list at object+4 into record i of the 80-byte array pointed to by
    /// the word at +52, with entries 2 and 3 exchanged. It then sets fields +32 and +36 of the
    /// first four records.
    /// </summary>
    public static void sub_003F6EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F6EC0, ctx, ram)) return;
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 56))));
        // A count of zero or less skips the loop, but the writes after it still run and reach the
        // first four records.
        var bcond10 = (ctx->GetS64(2)) <= (long)(0);
        ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        if (!bcond10)
        {
            // Loop constants: FPU register 2 holds the pattern stored at +12 of each record, and
            // registers 10 and 9 hold the two swapped indices. Register 8 is the 12-byte entry
            // size, register 7 is the value stored at +60, and register 6 is the byte offset of
            // the current record.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(10, 2);
            ctx->SetS32(9, 3);
            ctx->SetS32(8, 12);
            ctx->SetS32(7, 255);
            ctx->SetU64(6, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
            bool bcond12;
            do
            {
                // The record base is read from +52 on every pass, so the destination is base + 80
                // * i, with i in register 5.
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
                // Source index selection: i = 2 picks entry 3, i = 3 picks entry 2, and any other
                // i picks entry i. For i = 3 the first test fails and the second finds i equal to
                // register 9, so register 2 becomes 2 and control joins at L0.
                var bcond11 = (ctx->GetU64(5)) == (ctx->GetU64(10));
                ctx->SetS32(3, (int)((ctx->GetS32(2)) + (ctx->GetS32(6))));
                if (!bcond11)
                {
                    var bcond13 = (ctx->GetU64(5)) != (ctx->GetU64(9));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0))));
                    if (bcond13) goto L0;
                    var bcond14 = true;
                    ctx->SetS32(2, 2);
                    if (bcond14) goto L0;
                }
                // Reached only when i equals 2, choosing entry 3.
                ctx->SetS32(2, 3);
            // The multiply by 12 mirrors the MIPS MULT: the low and high 32-bit halves go to LO
            // and HI, and the low half also goes to register 11. Register 5 is incremented after
            // the source index is picked, so the loop test below sees the next index.
            L0:
                long prod8 = ((long)(ctx->GetS32(2))) * ((long)(ctx->GetS32(8)));
                ctx->LO = (ulong)(int)(prod8);
                ctx->HI = (ulong)(int)(prod8 >> 32);
                ctx->SetS32(11, (int)(prod8));
                ctx->SetS32(5, (int)((ctx->GetS32(5)) + 1));
                // Source address = object + 4 + 12 * index. For index 3 that is object + 40; for
                // index 2 it is object + 28.
                ctx->SetS32(2, (int)((ctx->GetS32(11)) + (ctx->GetS32(4))));
                ctx->SetS32(2, (int)((ctx->GetS32(2)) + 4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 0)));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 0), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 4), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 8)));
                // The third source word is loaded before the store of 255 at +60 and written to +8
                // just after. The two stores hit different fields.
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 60), ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 8), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 12), ctx->GetFpuBits(2));
                // Register 0 clears +16 to +28 and +48 to +56. Fields +32 to +44 and +64 onward
                // are not written by the loop.
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 20), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 24), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 28), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 48), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 52), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 56), ctx->GetU32(0));
                // The count is re-read from +56 on every pass and compared signed with the
                // incremented index. A count of 4 therefore runs passes for i = 0, 1, 2 and 3,
                // while register 6 advances 80 bytes to the next record.
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 56))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(5)) < (ctx->GetS64(2)) ? 1 : 0));
                bcond12 = (ctx->GetU64(2)) != (ctx->GetU64(0));
                ctx->SetS32(6, (int)((ctx->GetS32(6)) + 80));
            } while (bcond12);
        }
        // Fields +32 and +36 of records at offsets 0, 80, 160 and 240 become: zero and zero,
        // pattern and zero, zero and pattern, and pattern and pattern. The base is re-read from
        // +52 before each store.
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 32), ctx->GetU32(0));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 36), ctx->GetU32(0));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 112), ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 116), ctx->GetU32(0));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 192), ctx->GetU32(0));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 196), ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 272), ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 52))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 276), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For the object in register 4 (kept in register 16), does nothing unless the word at +20 is
    /// non-zero and the word at +16 is zero. Otherwise it runs table calls and helpers on a 32-byte
    /// local area, and clears the word at +0 after passing it to a call on a second, global object.
    /// It stores sub_00409510's result at +8 and at +72 of the object then referenced by +0.
    /// </summary>
    public static void sub_003F6FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F6FE0, ctx, ram)) return;
        // Frame of 64 bytes: bytes 0 to 31 form a local area whose address (register 29) is passed
        // to helpers. Register 31 is saved at +32 and the 128-bit register 16 at +48.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 48), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 32), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 20))));
        // Both early exits restore register 16 themselves before jumping to L3, because L3 reloads
        // only register 31 and the stack pointer.
        if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48)));
            goto L3;
        }
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 16))));
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48)));
            goto L3;
        }
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 696))));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 700))));
        uint bTarget = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(4157468));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(bTarget, ctx, ram);
        // The local area's address goes to sub_003BE258 with 4096 in register 5. It then goes as
        // the first argument to sub_003BE3F8, with the word at +0 as the second.
        ctx->SetU64(4, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));
        ctx->SetU64(31, (ulong)(4157480));
        ctx->SetS32(5, 4096);
        sub_003BE258(ctx, ram);
        ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
        ctx->SetU64(31, (ulong)(4157492));
        ctx->SetU64(4, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003BE3F8(ctx, ram);
        // A second object is found through the pointer stored at 4849664 + 1832. Its table pointer
        // sits at its offset 0, not 96. Its slot at 176/180 is called with the main object's +0
        // word in register 5 and 1 in register 6.
        ctx->SetS32(2, (int)(4849664));
        ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
        ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 1832))));
        ctx->SetS32(6, 1);
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 176))));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 180))));
        uint cTarget = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(4157528));
        ctx->SetS32(4, (int)((ctx->GetS32(7)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(cTarget, ctx, ram);
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        // The word at +0 is cleared after being passed to the call above and before the slot at
        // 688/692 runs with register 5 zero.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 0), ctx->GetU32(0));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 688))));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 692))));
        uint dTarget = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(4157556));
        ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(dTarget, ctx, ram);
        // The word at +0 is read again after that call. This time sub_003BE3F8 gets it as the
        // first argument and the local area as the second, the reverse of the earlier call.
        ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
        ctx->SetU64(31, (ulong)(4157568));
        ctx->SetU64(5, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003BE3F8(ctx, ram);
        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
        ctx->SetS32(5, 4096);
        ctx->SetU64(31, (ulong)(4157584));
        ctx->SetS32(6, 16);
        // sub_00409510 receives the object, 4096 and 16. Its register 2 result is stored at +72 of
        // the object held at +0 and at +8 of this object.
        sub_00409510(ctx, ram);
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
        ctx->SetU64(4, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 72), ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(4157604));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 8), ctx->GetU32(2));
        // The local area then goes to sub_003BE390 and sub_003DD0C0 in that order, the last uses
        // before the frame is released.
        sub_003BE390(ctx, ram);
        ctx->SetU64(31, (ulong)(4157612));
        ctx->SetU64(4, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));
        sub_003DD0C0(ctx, ram);
        // The full path restores register 16 here, matching the early exits, so all three paths
        // can share L3.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48)));
    L3:
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 32))));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes two objects in registers 4 and 5, kept in registers 16 and 17. It does nothing if the
    /// second is zero or if the first's word at +60 is less than the second's word at +108.
    /// Otherwise it calls table slots 712, 704 and 720, adds the second object's +84 word into the
    /// object at the first's +0, and writes the second object into the block returned by slot 704.
    /// It may call sub_003DCF30 twice before slot 720.
    /// </summary>
    public static void sub_003F70C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F70C0, ctx, ram)) return;
        // Frame of 48 bytes: register 31 at +0, the 128-bit register 17 at +16 and register 16 at
        // +32. Register 31 is stored after the zero test is computed but before the branch, so
        // both paths save it.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));
        ctx->SetU64(17, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0))));
        var bcondEND = (ctx->GetU64(17)) == (ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!bcondEND)
        {
            // The comparison is signed. With +60 = 3 and +108 = 5, 3 < 5 and the method exits;
            // with +60 = 5 and +108 = 5 it goes on.
            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 108))));
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 60))));
            ctx->SetU64(2, (ulong)((ctx->GetS64(2)) < (ctx->GetS64(3)) ? 1 : 0));
            var bcond15 = (ctx->GetU64(2)) == (ctx->GetU64(0));
            if (!bcond15)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32)));
                goto L4;
            }
            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
            ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 712))));
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 716))));
            uint cTarget = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(4157708));
            ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(cTarget, ctx, ram);
            // Adds the second object's +84 value into +84 of the object referenced by the first
            // object's +0; for example 10 + 5 stores 15.
            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
            ctx->SetS32(5, 1);
            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 84))));
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)) + 84))));
            ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(3))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4)) + 84), ctx->GetU32(2));
            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3)) + 704))));
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 708))));
            uint dTarget = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(4157752));
            ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(dTarget, ctx, ram);
            // The register 2 result of the slot 704/708 call is used as a pointer: the second
            // object is written at +4 and the byte 6 at +0. Register 5 still holds the 1 set
            // before the add, so that call received it.
            ctx->SetS32(3, 6);
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 4), ctx->GetU32(17));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2)), (byte)ctx->GetU32(3));
            // The two sub_003DCF30 calls run when either word +48 or word +60 of the second object
            // is non-zero. When both are zero, control loads the table pointer that L0 expects in
            // register 2 and skips to L0.
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 48))));
            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 60))));
                if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
                    goto L0;
                }
                ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
            }
            else
            {
                ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
            }
            // First call: register 4 = (first object's +0 word) + 60 and register 5 = the second
            // object. The second call uses the same base + 48 with register 5 zero.
            ctx->SetU64(5, (ulong)((ctx->GetU64(17)) + (ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(4157804));
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + 60));
            sub_003DCF30(ctx, ram);
            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 0))));
            ctx->SetU64(5, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(4157820));
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + 48));
            sub_003DCF30(ctx, ram);
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 96))));
        // L0 is reached with the table pointer in register 2 from either path, and slot 720/724 is
        // called on every path through this branch.
        L0:
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2)) + 720))));
            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 724))));
            uint eTarget = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(4157840));
            ctx->SetS32(4, (int)((ctx->GetS32(16)) + (ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(eTarget, ctx, ram);
        }
        // Register 16 is restored here on the zero path and the full path. The +60 < +108 exit
        // restored it earlier and joins at L4, which reloads register 17, register 31 and the
        // stack pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32)));
    L4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs one guest routine on the emulated CPU state. It takes an object pointer in a0 (kept in s2)
 * and updates that object, a global object reached through a load (kept in s3) and a block of
 * globals whose upper half is kept in s4. A global word at s4+19760+1060 is re-read from memory at
 * five points, and each time it chooses between two call sequences, so most of the work comes in
 * zero and nonzero variants. The prologue saves s0–s4 and ra and the epilogue restores them, which
 * lets s0–s4 carry values across the many guest calls. Before each call ra is loaded with the
 * guest return point, so callees that save and restore ra see the same link value as on hardware.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002C4850(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled entry to this guest address, none of the body
        // runs, including the frame setup, so nothing is pushed or restored.
        if (RuntimeDispatcher.CheckEntry(0x002C4850u, ctx, ram)) return;
        // Allocates a 288-byte frame. The 128-bit saves at offsets 208 to 272 and the ra save at
        // 192 sit at its top, and bytes 0 to 183 serve as scratch for call arguments and copied
        // vectors.
        ctx->SetS32(29, ctx->GetS32(29) + -288); // daddiu sp, sp, -288
        // v0 and v1 get upper-half constants that are combined with 16-bit offsets below, because
        // a single immediate cannot reach these globals.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(18));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(19));
        // s2 keeps the incoming a0 for the whole routine; every later "(s2)" access reads or
        // writes fields of that object.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(20));
        ctx->SetS32(6, ctx->GetS32(3) + 19760);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(16));
        // s4 keeps the same upper half as v1, so the base at s4+19760 can be rebuilt after calls
        // have clobbered a2.
        ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetU64(31));
        // Copies the object's word at offset 12 into offset 32 of the structure whose pointer is
        // read from a global; that same field-12 value is passed as a0 to most of the calls that
        // follow.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1800))); // lw a1, 1800(v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw a0, 12(s2)
        ctx->SetS32(2, 5308416);
        // Clears the object's word at offset 100 before any branch, so both paths start with it at
        // zero.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 100), ctx->GetU32(0)); // sw zero, 100(s2)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 32), ctx->GetU32(4)); // sw a0, 32(a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 1060))); // lw v1, 1060(a2)
        // The branch condition is captured before the next load, which models the MIPS delay slot:
        // that load runs on both paths.
        bool g = ctx->GetU64(3) == ctx->GetU64(0); // beqz v1
        // s3 gets the global object pointer used as a0 by the calls on the nonzero path and as the
        // target of the float stores there.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944420))); // lw s3, -22876(v0)
        if (!g)
        {
            // a0 points 76 bytes into the s3 object, the same word whose bit 7 is set further
            // down; a1 is 2.
            ctx->SetS32(4, ctx->GetS32(19) + 76);
            ctx->SetU64(31, 2902188ul);
            ctx->SetS32(5, 2);
            sub_001249A0(ctx, ram); // jal 0x001249A0
            // A zero result selects a single call with s3 and s2+20; otherwise s2+20 is first
            // passed with a pointer to the frame's scratch area, and that same scratch pointer is
            // then passed with s3 to sub_00353288.
            if (ctx->GetU64(2) == ctx->GetU64(0)) // beq v0, zero
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2902236ul);
                ctx->SetS32(5, ctx->GetS32(18) + 20);
                sub_003566C8(ctx, ram); // jal 0x003566C8
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))); // lw v0, 8(s2)
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2902208ul);
                ctx->SetS32(5, ctx->GetS32(18) + 20);
                sub_001E3138(ctx, ram); // jal 0x001E3138
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2902220ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00353288(ctx, ram); // jal 0x00353288
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))); // lw v0, 8(s2)
            }
            // s1 holds the record size 28 and s0 the table base (upper half plus 5576); both are
            // callee-saved, so they stay valid for the second lookup after sub_0018B860.
            ctx->SetS32(17, 28);
            ctx->SetS32(16, 5308416);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            { long t_pr = (long)ctx->GetS32(2) * (long)ctx->GetS32(17); ctx->LO = unchecked((ulong)(int)t_pr); ctx->HI = unchecked((ulong)(int)(t_pr >> 32)); ctx->SetS32(2, (int)t_pr); }
            // The product of the object's field 8 and 28, computed just above while also filling
            // LO and HI as mult does, is added to this base; for index 3 the entry starts 84 bytes
            // past the table base, and its first word becomes a1.
            ctx->SetS32(16, ctx->GetS32(16) + 5576);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(31, 2902272ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            sub_00356780(ctx, ram);
            // Sets bit 7 (mask 128) in the word at s3+76 and leaves its other bits as read.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 76)));
            // 1065353216 is the IEEE-754 pattern of 1.0f, and 1117126656 is that of 75.0f.
            ctx->SetS32(1, 1065353216); // lui
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 at, f2
            ctx->SetU64(2, ctx->GetU64(2) | 128ul);
            ctx->SetS32(1, 1117126656); // lui
            ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 at, f1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 76), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 184), ctx->GetFpuBits(2));
            // f1 becomes 75.0 divided by the float at s2+84 and is stored at s3+188, next to the
            // 1.0 stored at s3+184.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 84))); // lwc1 f0, 84(s2)
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]); // div.s f1, f1, f0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 188), ctx->GetFpuBits(1)); // swc1 f1, 188(s3)
            ctx->SetU64(31, 2902328ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            sub_0018B860(ctx, ram);
            // Repeats the 28-byte lookup with the same s1 and s0; the entry's first word goes to
            // sub_0034A5E0 along with the base at s4+19760.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
            ctx->SetS32(4, ctx->GetS32(20) + 19760);
            { long t_pr = (long)ctx->GetS32(2) * (long)ctx->GetS32(17); ctx->LO = unchecked((ulong)(int)t_pr); ctx->HI = unchecked((ulong)(int)(t_pr >> 32)); ctx->SetS32(3, (int)t_pr); }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
            ctx->SetU64(31, 2902352ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            sub_0034A5E0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw a0, 12(s2)
        }
        else
        {
            // With the flag zero, only sub_0034A678 runs, with a0 taken from a2, which still holds
            // the base at upper half plus 19760.
            ctx->SetU64(31, 2902368ul);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            sub_0034A678(ctx, ram); // jal 0x0034A678
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw a0, 12(s2)
        }
        // The offset 163840 (131072 | 32768) is added through a register because it does not fit a
        // 16-bit immediate; the word at field-12 value + 163840 + 30928 receives v0 as left by the
        // preceding call.
        ctx->SetS32(3, 131072); // lui
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 30928), ctx->GetU32(2));
        // The word 12 bytes further on (30940 past the same 163840) is cleared, and s1 is
        // repointed at the flag's base so later flag reads go through it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw v0, 12(s2)
        ctx->SetS32(3, 131072); // lui
        ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
        ctx->SetS32(17, ctx->GetS32(20) + 19760);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 30940), ctx->GetU32(0));
        // The flag is read again. When it is nonzero only a0 is reloaded; when it is zero, three
        // records inside the field-12 structure receive fixed float values.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1060)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); } // lw a0, 12(s2)
        else
        {
            // f2 is built from a lui/ori pair, and f3 from the same low half with the sign bit
            // set, so f3 is exactly -f2.
            ctx->SetS32(1, 1058209792); // lui
            ctx->SetU64(1, ctx->GetU64(1) | 51695ul);
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 at, f2
            ctx->SetS32(2, 131072); // lui
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            ctx->SetU64(2, ctx->GetU64(2) | 63144ul);
            ctx->SetS32(1, -1089273856); // lui
            ctx->SetU64(1, ctx->GetU64(1) | 51695ul);
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 at, f3
            // The scratch triple at sp+16 becomes (f2, f2, f3) and is copied into bytes 176 to 187
            // of the first record, at field-12 value + 194216 (131072 | 63144).
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetFpuBits(3));
            ctx->SetS32(4, 131072); // lui
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetFpuBits(2));
            ctx->SetU64(4, ctx->GetU64(4) | 63508ul);
            ctx->SetS32(1, 1065353216); // lui
            ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 at, f1
            ctx->SetS32(5, 131072); // lui
            ctx->SetU64(5, ctx->GetU64(5) | 63332ul);
            // Each LoadDoubleLeft/Right pair moves eight bytes into one register without needing
            // 8-byte alignment, and the following word load takes the third float, so a 12-byte
            // vector is copied through integer registers.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 183));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3) + 176));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 184), ctx->GetU32(7));
            // The scratch area is refilled with (1.0, 1.0, 1.0), which goes to bytes 148 to 159 of
            // the same record, and 1.5f (pattern 1069547520) is stored at its byte 144.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
            ctx->SetS32(1, 1069547520); // lui
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 at, f0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(3) + 155));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(3) + 148));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 156), ctx->GetU32(7)); // sw a3, 156(v1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 144), ctx->GetFpuBits(0)); // swc1 f0, 144(v1)
            // Scratch becomes (f2, f2, f3) again and is copied to bytes 176 to 187 of a second
            // record, at field-12 value + 194580 (131072 | 63508).
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(2)); // swc1 f2, 4(sp)
            // The pattern 1063649280 | 26214 is about 0.9f.
            ctx->SetS32(1, 1063649280); // lui
            ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 at, f0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw v0, 12(s2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(3)); // swc1 f3, 8(sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(2)); // swc1 f2, 0(sp)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(2) + 183));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(2) + 176));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 184), ctx->GetU32(4));
            // The second record then gets (1.0, 1.0, 1.0) at bytes 148 to 159 and zero at byte
            // 144.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))); // lw v1, 8(sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(2) + 155));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(2) + 148));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 156), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 144), ctx->GetU32(0));
            // The third record, at field-12 value + 194404 (131072 | 63332), receives (0.9, 0.9,
            // 1.0) at bytes 148 to 159 and, at byte 144, the value from 1050214400 | 39322, about
            // 0.3f.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))); // lw v1, 12(s2)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0)); // swc1 f0, 4(sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(0)); // swc1 f0, 0(sp)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
            ctx->SetS32(1, 1050214400); // lui
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 at, f0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 155));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 148));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 156), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 144), ctx->GetFpuBits(0));
            // Finally 1.0f is written at offset 20 of the field-12 structure itself.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 20), ctx->GetFpuBits(1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        }
        // Both flag paths meet here with a0 equal to the object's field 12; it is passed with a1 =
        // 1.
        ctx->SetU64(31, 2902752ul);
        ctx->SetS32(5, 1);
        sub_0018A4E8(ctx, ram);
        // f12 is the float argument register; it receives the float at s2+80 for sub_00196FF0.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80)));
        // The argument block starts at sp+32 and a1 points to it. Its words at 4, 16, 36, 52, 60
        // and 68 are set to six 12-byte buffers spanning sp+112 to sp+183, and its word at 76
        // (sp+108) is zeroed. All of it lives in this frame, so the pointers are valid only until
        // the frame is popped.
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 108), ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(29) + 112);
        ctx->SetS32(6, ctx->GetS32(29) + 124);
        ctx->SetS32(7, ctx->GetS32(29) + 172);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        ctx->SetS32(8, ctx->GetS32(29) + 136);
        ctx->SetS32(9, ctx->GetS32(29) + 148);
        ctx->SetS32(10, ctx->GetS32(29) + 160);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 36), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 52), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 60), ctx->GetU32(9));
        ctx->SetU64(31, 2902824ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 68), ctx->GetU32(10));
        // After this call, the field-12 value is passed alone to sub_00196F58 and then to
        // sub_00196F38; it is reloaded from s2 each time because a0 is not preserved across calls.
        sub_00196FF0(ctx, ram);
        ctx->SetU64(31, 2902832ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        sub_00196F58(ctx, ram);
        ctx->SetU64(31, 2902840ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        sub_00196F38(ctx, ram);
        // With the flag zero, sub_001870E0 runs on field 12 first; either way s0 then takes the
        // pointer at offset 464 of the flag's base.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1060)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 464))); } // lw s0, 464(s1)
        else
        {
            ctx->SetU64(31, 2902860ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            sub_001870E0(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 464)));
        }
        // A null pointer in s0 skips the whole block; a0 = s1 is set in the delay slot, on both
        // paths.
        bool j = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!j)
        {
            ctx->SetU64(31, 2902880ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0034A450 gets the base and that pointer; then sub_003462D8 gets the pointer, the
            // object's first word and 1.
            sub_0034A450(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move a0, s0
            ctx->SetU64(31, 2902896ul);
            ctx->SetS32(6, 1);
            sub_003462D8(ctx, ram);
            // AND with -2 clears only bit 0 of the word at offset 672 of the s0 object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 672)));
            ctx->SetS32(3, -2);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 672), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1060)));
            // a1 = 4 sits in the delay slot, so it reaches only the nonzero path, where
            // sub_00346028 receives it. The zero path overwrites a1 with a lui/ori constant before
            // calling sub_003108F0 with a2 and a3 zero.
            bool k = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, 4);
            if (!k)
            {
                ctx->SetS32(5, -1166278656); // lui
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) | 240ul);
                ctx->SetU64(6, (ulong)0 + ctx->GetU64(0));
                ctx->SetU64(31, 2902948ul);
                ctx->SetU64(7, (ulong)0 + ctx->GetU64(0));
                sub_003108F0(ctx, ram);
            }
            else
            {
                // The stack words at sp, sp+4 and sp+8 become (0, 0, 1.0) as memory arguments, and
                // t0 = 1, before sub_00346028 is called with the object's first word in a0 and
                // zero in a2 and a3.
                ctx->SetS32(1, 1065353216); // lui
                ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 at, f0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                ctx->SetU64(6, (ulong)0 + ctx->GetU64(0));
                ctx->SetU64(7, (ulong)0 + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 2902996ul);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0)); // sw zero, 4(sp)
                sub_00346028(ctx, ram);
                // The 28-byte table is indexed again by field 8, but this time pointers into the
                // entry are passed: a1 points to the entry's byte 4 (base + 5580) and a2 to its
                // byte 16 (base + 5592). For index 2, a1 is 60 bytes past the table start. a3
                // points to the scratch triple at sp.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                ctx->SetS32(3, 28);
                ctx->SetS32(5, 5308416);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                { long t_pr = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = unchecked((ulong)(int)t_pr); ctx->HI = unchecked((ulong)(int)(t_pr >> 32)); ctx->SetS32(2, (int)t_pr); }
                ctx->SetS32(5, ctx->GetS32(5) + 5580);
                ctx->SetS32(6, ctx->GetS32(5) + 12);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
                ctx->SetU64(31, 2903040ul);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                sub_0030CF40(ctx, ram);
            }
        }
        // The flag is read once more. s0 is restored in the delay slot, so both paths leave with
        // it restored; the nonzero path reloads it again after its calls.
        ctx->SetS32(2, ctx->GetS32(20) + 19760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1060)));
        bool m = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        if (!m)
        {
            // A nonzero word at s2+92 is passed as a1 to sub_0040DD78, with a0 set to the upper
            // half 5832704 minus 30144 and a2 zero, and the word is then cleared.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 92)));
            bool n = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(6, (ulong)0 + ctx->GetU64(0));
            if (!n)
            {
                ctx->SetS32(4, 5832704); // lui
                ctx->SetU64(31, 2903080ul);
                ctx->SetS32(4, ctx->GetS32(4) + -30144);
                sub_0040DD78(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 92), ctx->GetU32(0));
            }
            // slt compares signed values: when the count at s2+4 is below 2, including zero or
            // negative, the loop is skipped and s2+116 keeps its previous value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
            ctx->SetU64(2, (ctx->GetS64(2) < 2 ? 1ul : 0ul));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Each pass takes v0 from sub_0047DC18, divides it by the count at s2+4 and stores
                // the remainder (HI) at s2+116. It repeats while that remainder equals the value
                // at s2+8. With count 3 and s2+8 = 1, a result of 7 gives 1 and loops again, while
                // 8 gives 2 and ends the loop.
                do
                {
                    ctx->SetU64(31, 2903112ul);
                    sub_0047DC18(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                    { int t_n = ctx->GetS32(2); int t_d = ctx->GetS32(3); if (t_d == 0) { ctx->LO = unchecked((ulong)(t_n < 0 ? 1 : -1)); ctx->HI = unchecked((ulong)t_n); } else if (t_n == int.MinValue && t_d == -1) { ctx->LO = unchecked((ulong)(int.MinValue)); ctx->HI = 0; } else { ctx->LO = unchecked((ulong)(t_n / t_d)); ctx->HI = unchecked((ulong)(t_n % t_d)); } }
                    // The block above reproduces MIPS div results in LO and HI, including the
                    // zero-divisor and int.MinValue / -1 cases where C# would throw; a zero
                    // divisor also raises break code 7. The C# remainder keeps the dividend's sign
                    // as MIPS does, so a negative v0 gives a negative remainder.
                    if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                    ctx->SetU64(4, ctx->HI); // mfhi a0
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 116), ctx->GetU32(4)); // sw a0, 116(s2)
                }
                while (ctx->GetU64(4) == ctx->GetU64(2));
            }
            // 1097859072 is the pattern of 15.0f, stored at s2+112 between the zeroed words at
            // s2+148 and s2+152.
            ctx->SetS32(1, 1097859072); // lui
            ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 at, f0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 148), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 112), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 152), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        }
        // Restores s1–s4 and ra from the slots the prologue used, pops the 288 bytes and hands the
        // guest return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

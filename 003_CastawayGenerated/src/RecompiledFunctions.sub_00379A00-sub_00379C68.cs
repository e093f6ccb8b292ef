/*
 * Each of the three routines reads a small signed value from a byte stream, gets a node, records
 * it, and makes one indirect call on it. Register 5 points at a cursor word; the value is read at
 * the cursor, and the advanced cursor is written back. The node is popped from a chain whose head
 * word is at 2524 below the 4849664 in register 7 (adding 4294964772u wraps to that). If the head
 * is zero, the node comes from sub_003AD6B8 instead. The node is appended to the structure passed
 * in register 4, and the call target is reached through node+8.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads one byte at the cursor as a signed value (0x7F gives 127, 0xFF gives -1), advances the
    /// cursor by one, and keeps the value in register 18. If the chain head is nonzero, the node's
    /// +12 word becomes the new head and bit 2 of its first word is set. The node is then listed in
    /// the table whose address is stored 8332 below 4849664, but only if that table's word at +4 is
    /// less than its word at +0. In that case the node goes at (+8 array) + index*4 and the index
    /// is incremented. If not, bit 2 is cleared again, e.g. flags 0x1 become 0x5 and then 0x1. On
    /// both outcomes, the node's +12 word then receives the stream value.
    /// </summary>
    public static unsafe void sub_00379A00(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is called before any register or memory change. If it returns true, the
        // routine returns at once without touching the frame, the cursor or the chain.
        if (RuntimeDispatcher.CheckEntry(0x379A00u, ctx, ram)) return;
        { ctx->SetS32(29, ctx->GetS32((29)) + -64); }
        { ctx->SetS32(7, 4849664); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 48u, ctx->GetVec((16))); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 32u, ctx->GetVec((17))); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 16u, ctx->GetVec((18))); }
        { ctx->SetU64(17, ctx->GetU64((4)) + ctx->GetU64((0))); }
        { Ps2Memory.Write64(ctx, ram, ctx->GetU32((29)), ctx->GetU64((31))); }
        { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((7)) + 4294964772u)); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)))); }
        { ctx->SetS32(18, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { bool branchCond = ctx->GetU64((16)) == ctx->GetU64((0)); { Ps2Memory.Write32(ctx, ram, ctx->GetU32((5)), ctx->GetU32((2))); } if (!branchCond) { { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((16)))); } { ctx->SetS32(3, 4849664); } { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((16)) + 12u)); } { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((3)) + 4294958964u)); } { ctx->SetU64(6, ctx->GetU64((2)) | 4ul); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((7)) + 4294964772u, ctx->GetU32((4))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)), ctx->GetU32((6))); } { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)) + 4u)); } { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)))); } { ctx->SetU64(2, (ulong)(ctx->GetS64((4)) < ctx->GetS64((2)) ? 1 : 0)); } if (!(ctx->GetU64((2)) == ctx->GetU64((0)))) { { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)) + 8u)); } } else { { ctx->SetS32(2, -5); } { ctx->SetU64(2, ctx->GetU64((6)) & ctx->GetU64((2))); } { int takeBranch = 1; { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)), ctx->GetU32((2))); } if (takeBranch != 0) goto bb_credits_label_L0; } } { ctx->SetS32(3, (int)ctx->GetU32((4)) << 2); } { ctx->SetS32(4, ctx->GetS32((4)) + 1); } { ctx->SetS32(3, ctx->GetS32((3)) + ctx->GetS32((2))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((3)), ctx->GetU32((16))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((5)) + 4u, ctx->GetU32((4))); } bb_credits_label_L0: { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 12u, ctx->GetU32((18))); } { int takeBranch = 1; { ctx->SetU64(8, ctx->GetU64((16)) + ctx->GetU64((0))); } if (takeBranch != 0) goto bb_credits_label_L1; } } }
        { ctx->SetS32(2, 5439488); }
        { ctx->SetS32(5, 16); }
        { ctx->SetU64(31, 3644068ul); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((2)) + 4294940952u)); }
        // This point is reached only when the chain head loaded into register 16 is zero. Register
        // 4 is loaded from 26344 below 5439488 (4294940952u wraps that way), and register 5 is 16.
        // Register 31 is overwritten before each call, which is why its entry value was saved at
        // the bottom of the frame and is reloaded before returning.
        sub_003AD6B8(ctx, ram);
        { ctx->SetU64(16, ctx->GetU64((2)) + ctx->GetU64((0))); }
        { ctx->SetS32(5, 7); }
        { ctx->SetU64(31, 3644084ul); }
        { ctx->SetU64(4, ctx->GetU64((16)) + ctx->GetU64((0))); }
        // The register 2 result of sub_003AD6B8 becomes the node in register 16. It is passed
        // again in register 4 with 7 in register 5. After this call the node's +12 word gets the
        // stream value, and its +8 word gets 5242880 - 27280. The table lookup that picks the
        // indirect target therefore reads through that address on this path.
        sub_003ACB48(ctx, ram);
        { ctx->SetS32(3, 5242880); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 12u, ctx->GetU32((18))); }
        { ctx->SetS32(3, ctx->GetS32((3)) + -27280); }
        { ctx->SetU64(8, ctx->GetU64((16)) + ctx->GetU64((0))); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 8u, ctx->GetU32((3))); }
        // Both paths meet here with the node in register 8. The structure whose address arrived in
        // register 4 (kept in register 17) holds an index at +0 and an array address at +8. The
        // node is stored at array + index*4 and the index is incremented, e.g. index 3 writes
        // array+12 and leaves 4. From the address held at node+8, the signed halfword at +8 is
        // added to the node to form register 4, and the word at +12 is the call target. Registers
        // 5, 6 and 7 are loaded first as further arguments.
        bb_credits_label_L1: { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((17)))); }
        { ctx->SetS32(5, 5111808); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((17)) + 8u)); }
        { ctx->SetS32(6, 5111808); }
        { ctx->SetS32(2, (int)ctx->GetU32((3)) << 2); }
        { ctx->SetS32(5, ctx->GetS32((5)) + -6480); }
        { ctx->SetS32(2, ctx->GetS32((2)) + ctx->GetS32((4))); }
        { ctx->SetS32(3, ctx->GetS32((3)) + 1); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((2)), ctx->GetU32((8))); }
        { ctx->SetS32(6, ctx->GetS32((6)) + -6424); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((17)), ctx->GetU32((3))); }
        { ctx->SetS32(7, 138); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((8)) + 8u)); }
        { ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((2)) + 8u)); }
        { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((2)) + 12u)); }
        { uint callTarget = ctx->GetU32((3)); { ctx->SetU64(31, 3644172ul); } { ctx->SetS32(4, ctx->GetS32((8)) + ctx->GetS32((4))); } RuntimeDispatcher.CallIndirect(callTarget, ctx, ram); }
        { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 48u)); }
        { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 32u)); }
        { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 16u)); }
        { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((29)))); }
        { ctx->SetS32(29, ctx->GetS32((29)) + 64); }
        // Registers 16-18 and 31 are reloaded and the 64-byte frame is released before OnReturn.
        // OnReturn therefore receives the caller's return address, not the values set for the
        // inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same flow as sub_00379A00, but the value is two bytes. The bytes are combined low byte
    /// first, shifted left 16, then arithmetically right 16, so the result is sign-extended. For
    /// example, 0x34,0x12 give 0x1234 and 0xFF,0xFF give -1. The cursor advances by two and is
    /// written back before the chain head is tested, so it moves on both paths.
    /// </summary>
    public static unsafe void sub_00379B28(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, nothing below runs, including the cursor update.
        if (RuntimeDispatcher.CheckEntry(0x379B28u, ctx, ram)) return;
        { ctx->SetS32(29, ctx->GetS32((29)) + -64); }
        { ctx->SetS32(7, 4849664); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 48u, ctx->GetVec((16))); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 32u, ctx->GetVec((17))); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 16u, ctx->GetVec((18))); }
        { ctx->SetU64(17, ctx->GetU64((4)) + ctx->GetU64((0))); }
        { Ps2Memory.Write64(ctx, ram, ctx->GetU32((29)), ctx->GetU64((31))); }
        { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((7)) + 4294964772u)); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)))); }
        { ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { ctx->SetS32(3, (int)ctx->GetU32((3)) << 8); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((5)), ctx->GetU32((2))); }
        { ctx->SetU64(4, ctx->GetU64((4)) | ctx->GetU64((3))); }
        { ctx->SetS32(4, (int)ctx->GetU32((4)) << 16); }
        { bool branchCond = ctx->GetU64((16)) == ctx->GetU64((0)); { ctx->SetS32(18, ctx->GetS32((4)) >> 16); } if (!branchCond) { { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((16)))); } { ctx->SetS32(3, 4849664); } { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((16)) + 12u)); } { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((3)) + 4294958964u)); } { ctx->SetU64(6, ctx->GetU64((2)) | 4ul); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((7)) + 4294964772u, ctx->GetU32((4))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)), ctx->GetU32((6))); } { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)) + 4u)); } { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)))); } { ctx->SetU64(2, (ulong)(ctx->GetS64((4)) < ctx->GetS64((2)) ? 1 : 0)); } if (!(ctx->GetU64((2)) == ctx->GetU64((0)))) { { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)) + 8u)); } } else { { ctx->SetS32(2, -5); } { ctx->SetU64(2, ctx->GetU64((6)) & ctx->GetU64((2))); } { int takeBranch = 1; { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)), ctx->GetU32((2))); } if (takeBranch != 0) goto bb_credits_label_L0; } } { ctx->SetS32(3, (int)ctx->GetU32((4)) << 2); } { ctx->SetS32(4, ctx->GetS32((4)) + 1); } { ctx->SetS32(3, ctx->GetS32((3)) + ctx->GetS32((2))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((3)), ctx->GetU32((16))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((5)) + 4u, ctx->GetU32((4))); } bb_credits_label_L0: { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 12u, ctx->GetU32((18))); } { int takeBranch = 1; { ctx->SetU64(8, ctx->GetU64((16)) + ctx->GetU64((0))); } if (takeBranch != 0) goto bb_credits_label_L1; } } }
        { ctx->SetS32(2, 5439488); }
        { ctx->SetS32(5, 16); }
        { ctx->SetU64(31, 3644388ul); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((2)) + 4294940952u)); }
        // Same empty-chain path as in sub_00379A00. Only the values placed in register 31 before
        // each call differ.
        sub_003AD6B8(ctx, ram);
        { ctx->SetU64(16, ctx->GetU64((2)) + ctx->GetU64((0))); }
        { ctx->SetS32(5, 7); }
        { ctx->SetU64(31, 3644404ul); }
        { ctx->SetU64(4, ctx->GetU64((16)) + ctx->GetU64((0))); }
        // Register 18 is saved on entry and restored at exit by this routine. It carries the
        // two-byte value across both calls to the +12 store that follows.
        sub_003ACB48(ctx, ram);
        { ctx->SetS32(3, 5242880); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 12u, ctx->GetU32((18))); }
        { ctx->SetS32(3, ctx->GetS32((3)) + -27280); }
        { ctx->SetU64(8, ctx->GetU64((16)) + ctx->GetU64((0))); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 8u, ctx->GetU32((3))); }
        // The node is appended to the entry structure's array, and the indirect call is made with
        // register 4 set to the node plus the signed halfword from its table.
        bb_credits_label_L1: { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((17)))); }
        { ctx->SetS32(5, 5111808); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((17)) + 8u)); }
        { ctx->SetS32(6, 5111808); }
        { ctx->SetS32(2, (int)ctx->GetU32((3)) << 2); }
        { ctx->SetS32(5, ctx->GetS32((5)) + -6480); }
        { ctx->SetS32(2, ctx->GetS32((2)) + ctx->GetS32((4))); }
        { ctx->SetS32(3, ctx->GetS32((3)) + 1); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((2)), ctx->GetU32((8))); }
        { ctx->SetS32(6, ctx->GetS32((6)) + -6424); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((17)), ctx->GetU32((3))); }
        { ctx->SetS32(7, 138); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((8)) + 8u)); }
        { ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((2)) + 8u)); }
        { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((2)) + 12u)); }
        { uint callTarget = ctx->GetU32((3)); { ctx->SetU64(31, 3644492ul); } { ctx->SetS32(4, ctx->GetS32((8)) + ctx->GetS32((4))); } RuntimeDispatcher.CallIndirect(callTarget, ctx, ram); }
        { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 48u)); }
        { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 32u)); }
        { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 16u)); }
        { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((29)))); }
        { ctx->SetS32(29, ctx->GetS32((29)) + 64); }
        // The 64-byte frame layout matches sub_00379A00, so the reloads use the same offsets.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies four stream bytes one at a time into the frame at offsets 0-3, then loads them with
    /// one 32-bit read. Only byte loads touch the stream, so the cursor may sit at any address. The
    /// four-byte value lands in register 18, and the cursor advances by four. The frame is 80 bytes
    /// with that scratch word at offset 0. Saved register 31 therefore sits at 16, and registers
    /// 16-18 at 64, 48 and 32.
    /// </summary>
    public static unsafe void sub_00379C68(CpuContext* ctx, byte* ram)
    {
        // As in the other two routines, a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x379C68u, ctx, ram)) return;
        { ctx->SetS32(29, ctx->GetS32((29)) + -80); }
        { ctx->SetS32(7, 4849664); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 64u, ctx->GetVec((16))); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 48u, ctx->GetVec((17))); }
        { Ps2Memory.Write128(ctx, ram, ctx->GetU32((29)) + 32u, ctx->GetVec((18))); }
        { ctx->SetU64(17, ctx->GetU64((4)) + ctx->GetU64((0))); }
        { Ps2Memory.Write64(ctx, ram, ctx->GetU32((29)) + 16u, ctx->GetU64((31))); }
        { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((7)) + 4294964772u)); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)))); }
        { ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { Ps2Memory.Write8(ctx, ram, ctx->GetU32((29)), (byte)ctx->GetU32((3))); }
        { ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { Ps2Memory.Write8(ctx, ram, ctx->GetU32((29)) + 1u, (byte)ctx->GetU32((4))); }
        { ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { Ps2Memory.Write8(ctx, ram, ctx->GetU32((29)) + 2u, (byte)ctx->GetU32((3))); }
        { ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32((2)))); }
        { ctx->SetS32(2, ctx->GetS32((2)) + 1); }
        { Ps2Memory.Write8(ctx, ram, ctx->GetU32((29)) + 3u, (byte)ctx->GetU32((4))); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((5)), ctx->GetU32((2))); }
        { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((29)))); }
        { bool branchCond = ctx->GetU64((16)) == ctx->GetU64((0)); { ctx->SetS32(3, 4849664); } if (!branchCond) { { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((16)))); } { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((16)) + 12u)); } { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((3)) + 4294958964u)); } { ctx->SetU64(6, ctx->GetU64((2)) | 4ul); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((7)) + 4294964772u, ctx->GetU32((4))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)), ctx->GetU32((6))); } { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)) + 4u)); } { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)))); } { ctx->SetU64(2, (ulong)(ctx->GetS64((4)) < ctx->GetS64((2)) ? 1 : 0)); } if (!(ctx->GetU64((2)) == ctx->GetU64((0)))) { { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((5)) + 8u)); } } else { { ctx->SetS32(2, -5); } { ctx->SetU64(2, ctx->GetU64((6)) & ctx->GetU64((2))); } { int takeBranch = 1; { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)), ctx->GetU32((2))); } if (takeBranch != 0) goto bb_credits_label_L0; } } { ctx->SetS32(3, (int)ctx->GetU32((4)) << 2); } { ctx->SetS32(4, ctx->GetS32((4)) + 1); } { ctx->SetS32(3, ctx->GetS32((3)) + ctx->GetS32((2))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((3)), ctx->GetU32((16))); } { Ps2Memory.Write32(ctx, ram, ctx->GetU32((5)) + 4u, ctx->GetU32((4))); } bb_credits_label_L0: { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 12u, ctx->GetU32((18))); } { int takeBranch = 1; { ctx->SetU64(8, ctx->GetU64((16)) + ctx->GetU64((0))); } if (takeBranch != 0) goto bb_credits_label_L1; } } }
        { ctx->SetS32(2, 5439488); }
        { ctx->SetS32(5, 16); }
        { ctx->SetU64(31, 3644728ul); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((2)) + 4294940952u)); }
        // This point is reached only when the chain head is zero. Register 3 was set to 4849664
        // before the test for the non-empty path's table lookup; this path overwrites it after the
        // second call.
        sub_003AD6B8(ctx, ram);
        { ctx->SetU64(16, ctx->GetU64((2)) + ctx->GetU64((0))); }
        { ctx->SetS32(5, 7); }
        { ctx->SetU64(31, 3644744ul); }
        { ctx->SetU64(4, ctx->GetU64((16)) + ctx->GetU64((0))); }
        // After this call the node is initialised like the others: the four-byte value goes to +12
        // and 5242880 - 27280 to +8.
        sub_003ACB48(ctx, ram);
        { ctx->SetS32(3, 5242880); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 12u, ctx->GetU32((18))); }
        { ctx->SetS32(3, ctx->GetS32((3)) + -27280); }
        { ctx->SetU64(8, ctx->GetU64((16)) + ctx->GetU64((0))); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((16)) + 8u, ctx->GetU32((3))); }
        // The node is appended to the entry structure's array at index*4. The index then grows by
        // one, and the same table lookup supplies the indirect target and the adjusted register 4.
        bb_credits_label_L1: { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((17)))); }
        { ctx->SetS32(5, 5111808); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((17)) + 8u)); }
        { ctx->SetS32(6, 5111808); }
        { ctx->SetS32(2, (int)ctx->GetU32((3)) << 2); }
        { ctx->SetS32(5, ctx->GetS32((5)) + -6480); }
        { ctx->SetS32(2, ctx->GetS32((2)) + ctx->GetS32((4))); }
        { ctx->SetS32(3, ctx->GetS32((3)) + 1); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((2)), ctx->GetU32((8))); }
        { ctx->SetS32(6, ctx->GetS32((6)) + -6424); }
        { Ps2Memory.Write32(ctx, ram, ctx->GetU32((17)), ctx->GetU32((3))); }
        { ctx->SetS32(7, 138); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((8)) + 8u)); }
        { ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((2)) + 8u)); }
        { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((2)) + 12u)); }
        { uint callTarget = ctx->GetU32((3)); { ctx->SetU64(31, 3644832ul); } { ctx->SetS32(4, ctx->GetS32((8)) + ctx->GetS32((4))); } RuntimeDispatcher.CallIndirect(callTarget, ctx, ram); }
        { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 64u)); }
        { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 48u)); }
        { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32((29)) + 32u)); }
        { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32((29)) + 16u)); }
        { ctx->SetS32(29, ctx->GetS32((29)) + 80); }
        // Register 31 is reloaded from offset 16 and registers 16-18 from the 80-byte layout.
        // Register 29 is raised by 80 before OnReturn receives the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

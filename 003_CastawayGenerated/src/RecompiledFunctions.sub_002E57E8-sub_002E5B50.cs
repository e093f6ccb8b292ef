/*
 * Runs eight routines against a register file (`CpuContext`) and a flat `ram` byte array. Register
 * 29 serves as the stack pointer, registers 4 to 7 carry arguments, register 2 carries the result
 * and register 31 the return address. Each method first lets `RuntimeDispatcher.CheckEntry` skip
 * it, then builds a stack frame and saves register 31 plus any of registers 16 to 18 it reuses. It
 * restores them before passing register 31 to `OnReturn`. Five of the methods make the same
 * indirect call described by a 12-byte record; the other three chain direct calls, deciding
 * between them from returned values and object fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Loads the word at 0x00514F20 (81 shifted left 16 gives 0x00510000, plus 20256, which is
    /// 0x4F20) as the first argument and passes 52 as the second. It then calls sub_0027EDB8 and
    /// turns that call's result into a 0/1 flag in register 2.
    /// </summary>
    public static void sub_002E57E8(CpuContext* ctx, byte* ram)
    {
        // 3037160 is 0x002E57E8 in decimal. When `CheckEntry` reports true the whole body is
        // skipped, leaving registers and stack untouched.
        if (RuntimeDispatcher.CheckEntry(3037160u, ctx, ram)) return;
        ctx->SetS32(2,(int)(81u<<16));
        // Reserves a 16-byte frame; only its first 8 bytes are used, to hold register 31 across
        // the call.
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-16));
        ctx->SetS32(4,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)+20256u));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // The call below replaces register 31 with this resume address, so the saved copy at the
        // frame base is the only way back to the caller.
        ctx->SetU64(31,0x002E5800u);
        ctx->SetS32(5,(int)52);
        sub_0027EDB8(ctx, ram);
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        // Result is 1 when sub_0027EDB8 returned 0 in register 2 and 0 for any other value,
        // including negative ones.
        ctx->SetU64(2,(ulong)(ctx->GetU64(2)==0? 1ul : 0ul));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls a target described by a record whose address arrives in register 4. The record holds a
    /// signed 16-bit adjustment at +0, a signed 16-bit index at +2, a word or halfword at +4 and an
    /// object address at +8. A negative index means the word at +4 is the target. A zero or
    /// positive index means the target comes from a table of 8-byte entries reached through the
    /// object. In both cases register 4 is set to the object address plus adjustments.
    /// </summary>
    public static void sub_002E5810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037200u, ctx, ram)) return;
        // 32-byte frame: bytes 0 to 7 hold a copied table entry, bytes 16 to 23 hold register 31.
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-32));
        ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), (ulong)ctx->GetU64(31));
        // The index is read sign-extended, so values 0x8000 and above count as negative and take
        // the direct path.
        ctx->SetS32(7,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(6)+2)));
        bool branchTaken0 = ((long)ctx->GetS32(7))<0;
        ctx->SetS32(8,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(6)+8)));
        // On the table path the halfword at record +4 is a signed offset into the object where the
        // table address is stored.
        if (!branchTaken0) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(6)+4)));
        // Index times 8 gives the byte offset of the entry, since each table entry is 8 bytes.
        ctx->SetS32(3,(int)((int)ctx->GetU32(7)<<3));
        ctx->SetS32(2,(int)((int)ctx->GetS32(8)+(int)ctx->GetS32(2)));
        // Register 4 briefly holds the table address read from the object; it is replaced with the
        // call's first argument before the call.
        ctx->SetS32(4,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(3,(int)((int)ctx->GetS32(3)+(int)ctx->GetS32(4)));
        // The left/right pair reads the 8 bytes from address minus 8 to address minus 1, working
        // even when that address is not 8-byte aligned. Index 1 therefore selects the first entry.
        // For example, with index 3 and table T the entry read spans T+16 to T+23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967295u);Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967288u);
        // Copies the entry onto the stack so its halfword and word parts can be read separately
        // below.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetS32(29)+7));Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        // The entry's second word is the call target.
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(29)+4)));
        } else { 
        // Direct path: the word at record +4 is itself the target address.
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(6)+4)));
        }
        bool branchTaken1 = ((long)ctx->GetS32(7))<0;
        // The record's own adjustment at +0 applies on both paths.
        ctx->SetS32(4,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6)));
        // Table path adds the entry's signed adjustment (its first halfword) to the record's
        // adjustment.
        if (!branchTaken1) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2,(int)((int)ctx->GetS32(2)+(int)ctx->GetS32(4)));
        } else { 
        // Direct path uses the record's adjustment alone; register 0 is the MIPS zero register.
        ctx->SetU64(2,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        }
        ctx->SetU64(31,0x002E5878u);
        // First argument is the object address plus the total adjustment. For example, object
        // 0x00400000 with adjustments 8 and -4 gives 0x00400004.
        ctx->SetS32(4,(int)((int)ctx->GetS32(8)+(int)ctx->GetS32(2)));
        // Register 2 is not touched after this call, so whatever the target returns is this
        // method's result.
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Performs the same record-driven call as sub_002E5810, with the record address in register 7,
    /// the index in register 8 and the object address in register 9. The resume address here is
    /// 0x002E58F0.
    /// </summary>
    public static void sub_002E5888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037320u, ctx, ram)) return;
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-32));
        ctx->SetU64(7,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), (ulong)ctx->GetU64(31));
        ctx->SetS32(8,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(7)+2)));
        bool branchTaken0 = ((long)ctx->GetS32(8))<0;
        ctx->SetS32(9,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(7)+8)));
        if (!branchTaken0) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(7)+4)));
        ctx->SetS32(3,(int)((int)ctx->GetU32(8)<<3));
        ctx->SetS32(2,(int)((int)ctx->GetS32(9)+(int)ctx->GetS32(2)));
        ctx->SetS32(4,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(3,(int)((int)ctx->GetS32(3)+(int)ctx->GetS32(4)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967295u);Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967288u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetS32(29)+7));Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(29)+4)));
        } else { 
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(7)+4)));
        }
        bool branchTaken1 = ((long)ctx->GetS32(8))<0;
        ctx->SetS32(4,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(7)));
        if (!branchTaken1) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2,(int)((int)ctx->GetS32(2)+(int)ctx->GetS32(4)));
        } else { 
        ctx->SetU64(2,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        }
        ctx->SetU64(31,0x002E58F0u);
        ctx->SetS32(4,(int)((int)ctx->GetS32(9)+(int)ctx->GetS32(2)));
        // Target was chosen from the direct word or the table entry exactly as in sub_002E5810;
        // its result passes through in register 2.
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Repeats the sub_002E5810 sequence with the same working registers (6, 7 and 8); only the
    /// entry check value and the resume address 0x002E5968 differ.
    /// </summary>
    public static void sub_002E5900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037440u, ctx, ram)) return;
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-32));
        ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), (ulong)ctx->GetU64(31));
        ctx->SetS32(7,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(6)+2)));
        bool branchTaken0 = ((long)ctx->GetS32(7))<0;
        ctx->SetS32(8,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(6)+8)));
        if (!branchTaken0) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(6)+4)));
        ctx->SetS32(3,(int)((int)ctx->GetU32(7)<<3));
        ctx->SetS32(2,(int)((int)ctx->GetS32(8)+(int)ctx->GetS32(2)));
        ctx->SetS32(4,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(3,(int)((int)ctx->GetS32(3)+(int)ctx->GetS32(4)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967295u);Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967288u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetS32(29)+7));Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(29)+4)));
        } else { 
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(6)+4)));
        }
        bool branchTaken1 = ((long)ctx->GetS32(7))<0;
        ctx->SetS32(4,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6)));
        if (!branchTaken1) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2,(int)((int)ctx->GetS32(2)+(int)ctx->GetS32(4)));
        } else { 
        ctx->SetU64(2,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        }
        ctx->SetU64(31,0x002E5968u);
        ctx->SetS32(4,(int)((int)ctx->GetS32(8)+(int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same record-driven call as sub_002E5810, but the record address is copied into register 5,
    /// index into 6 and object address into 7. Register 4 can be reused as scratch only because the
    /// copy happens first.
    /// </summary>
    public static void sub_002E5978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037560u, ctx, ram)) return;
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-32));
        ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), (ulong)ctx->GetU64(31));
        ctx->SetS32(6,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(5)+2)));
        bool branchTaken0 = ((long)ctx->GetS32(6))<0;
        ctx->SetS32(7,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(5)+8)));
        if (!branchTaken0) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(5)+4)));
        ctx->SetS32(3,(int)((int)ctx->GetU32(6)<<3));
        ctx->SetS32(2,(int)((int)ctx->GetS32(7)+(int)ctx->GetS32(2)));
        ctx->SetS32(4,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(3,(int)((int)ctx->GetS32(3)+(int)ctx->GetS32(4)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967295u);Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967288u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetS32(29)+7));Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(29)+4)));
        } else { 
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(5)+4)));
        }
        bool branchTaken1 = ((long)ctx->GetS32(6))<0;
        ctx->SetS32(4,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5)));
        if (!branchTaken1) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2,(int)((int)ctx->GetS32(2)+(int)ctx->GetS32(4)));
        } else { 
        ctx->SetU64(2,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        }
        ctx->SetU64(31,0x002E59E0u);
        ctx->SetS32(4,(int)((int)ctx->GetS32(7)+(int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Another copy of the sub_002E5810 sequence using registers 6 to 8, differing only in its
    /// entry check value and resume address 0x002E5A58.
    /// </summary>
    public static void sub_002E59F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037680u, ctx, ram)) return;
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-32));
        ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), (ulong)ctx->GetU64(31));
        ctx->SetS32(7,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(6)+2)));
        bool branchTaken0 = ((long)ctx->GetS32(7))<0;
        ctx->SetS32(8,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(6)+8)));
        if (!branchTaken0) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(6)+4)));
        ctx->SetS32(3,(int)((int)ctx->GetU32(7)<<3));
        ctx->SetS32(2,(int)((int)ctx->GetS32(8)+(int)ctx->GetS32(2)));
        ctx->SetS32(4,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(3,(int)((int)ctx->GetS32(3)+(int)ctx->GetS32(4)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967295u);Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3)+4294967288u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetS32(29)+7));Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(29)+4)));
        } else { 
        ctx->SetS32(3,(int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(6)+4)));
        }
        bool branchTaken1 = ((long)ctx->GetS32(7))<0;
        ctx->SetS32(4,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6)));
        if (!branchTaken1) { ctx->SetS32(2,(int)(int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2,(int)((int)ctx->GetS32(2)+(int)ctx->GetS32(4)));
        } else { 
        ctx->SetU64(2,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        }
        ctx->SetU64(31,0x002E5A58u);
        ctx->SetS32(4,(int)((int)ctx->GetS32(8)+(int)ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and a second value in register 5, and requests an
    /// 8192-byte-sized result from sub_00344028 as a first buffer. It fills that buffer through one
    /// of two sub_00279C18 paths, picked by two sub_0047C808 checks. It then runs a fixed sequence
    /// of helper calls on the buffer. Next it asks sub_00344028 again, for twice one more than the
    /// last helper result, and fills that from the first buffer. It passes the first buffer to
    /// sub_00344060 and returns the second buffer's address in register 2.
    /// </summary>
    public static void sub_002E5A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037800u, ctx, ram)) return;
        // 64-byte frame: register 31 at +0, and full 128-bit copies of registers 18, 17 and 16 at
        // +16, +32 and +48. These registers keep the object, second argument and buffer across
        // calls and are restored before returning.
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-64));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetS32(29)+48), ctx->GetVec(16));
        ctx->SetU64(18,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        ctx->SetS32(4,(int)8192);
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetS32(29)+32), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        ctx->SetU64(31,0x002E5A8Cu);
        ctx->SetU64(16,(ulong)((ulong)ctx->GetU64(5)+ctx->GetU64(0)));
        sub_00344028(ctx, ram);
        ctx->SetU64(17,(ulong)((ulong)ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetS32(4,(int)(77u<<16));
        // Stores register 0's low halfword at the start of the first buffer before any helper
        // receives it.
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(17), (ushort)ctx->GetU32(0));
        // First argument for sub_0047C808 is 0x004D0000 plus 5736, i.e. 0x004D1668, with register
        // 5 carrying the saved second argument.
        ctx->SetS32(4,(int)((int)ctx->GetS32(4)+5736));
        ctx->SetU64(31,0x002E5AA4u);
        ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(16)+ctx->GetU64(0)));
        sub_0047C808(ctx, ram);
        // The equal-to-zero case (register 2 matches register 0) takes the sub_002E5ED0 path; any
        // nonzero result falls to the second check.
        bool branchTaken0 = ((ulong)ctx->GetU64(2))!=((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(4,(int)(77u<<16));
        if (!branchTaken0) { ctx->SetU64(31,0x002E5AB4u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(18)+ctx->GetU64(0)));
        // sub_002E5ED0 receives the object. Its result becomes the first argument to sub_00279C18,
        // with the buffer second and zero third.
        sub_002E5ED0(ctx, ram);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        ctx->SetU64(31,0x002E5AC4u);
        ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        sub_00279C18(ctx, ram);
        } else { 
        ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetU64(31,0x002E5AD8u);
        // Second check compares the same second argument against 0x004D0000 plus 5752, i.e.
        // 0x004D1678.
        ctx->SetS32(4,(int)((int)ctx->GetS32(4)+5752));
        sub_0047C808(ctx, ram);
        bool branchTaken1 = ((ulong)ctx->GetU64(2))!=((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        // Only a zero result from the second check fills the buffer, using the word at object
        // +184. A nonzero result leaves the buffer with just the halfword stored above.
        if (!branchTaken1) { ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(18)+184)));
        ctx->SetU64(31,0x002E5AECu);
        ctx->SetU64(6,(ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        sub_00279C18(ctx, ram);
        }
        }
        ctx->SetU64(31,0x002E5AF4u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        // The helpers below each receive only the first buffer, on both earlier paths.
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31,0x002E5AFCu);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31,0x002E5B04u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31,0x002E5B0Cu);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        // Register 2 still holds the result of the last sub_003DFC40 call. For example a result of
        // 10 makes the next request (10 + 1) shifted left 1 = 22.
        ctx->SetS32(2,(int)((int)ctx->GetS32(2)+1));
        ctx->SetU64(31,0x002E5B18u);
        ctx->SetS32(4,(int)((uint)ctx->GetU32(2)<<1));
        sub_00344028(ctx, ram);
        ctx->SetU64(16,(ulong)((ulong)ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetU64(5,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        ctx->SetU64(31,0x002E5B28u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(16)+ctx->GetU64(0)));
        // The new buffer is the first argument and the first buffer the second.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31,0x002E5B30u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        sub_00344060(ctx, ram);
        // Returns the second buffer's address, taken from register 16 before register 16 is
        // restored.
        ctx->SetU64(2,(ulong)((ulong)ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+32)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and uses its words at +160, +164, +168, +172, +180 and +188 to
    /// decide which calls to make. When +172 is zero and +160 is nonzero, it may call sub_002D2120
    /// and sub_002E5F18. It always calls sub_002E9388 with object +192 and the word at +180. It
    /// then calls sub_002E5FD0(object, 1, 1, 1) only when +188 is zero and sub_002E9468 on object
    /// +192 returns zero.
    /// </summary>
    public static void sub_002E5B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3038032u, ctx, ram)) return;
        // 48-byte frame: register 31 at +0, 128-bit copies of registers 17 and 16 at +16 and +32.
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+-48));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetS32(29)+32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(int)(ctx->GetS32(29)+16), ctx->GetVec(17));
        ctx->SetU64(16,(ulong)((ulong)ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // A nonzero word at +172 skips straight to the sub_002E9388 call.
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+172)));
        bool branchTaken0 = ((ulong)ctx->GetU64(2))!=((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(17,(int)(ctx->GetS32(16)+192));
        if (!branchTaken0) { ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+160)));
        if (((ulong)ctx->GetU64(2))!=((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)))) {
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+168)));
        // Records whether +168 is zero before +164 is loaded into register 2.
        bool branchTaken3 = ((ulong)ctx->GetU64(2))==((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+164)));
        bool branchTaken5 = true;
        // With +168 nonzero, sub_002D2120 runs only when +164 is zero, and register 4 still holds
        // the object.
        if (!branchTaken3) { if (((ulong)ctx->GetU64(2))==((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)))) { ctx->SetU64(31,0x002E5B98u);
        sub_002D2120(ctx, ram);
        }
        // Re-reads +168, so the sub_002E5F18 path below applies only if it is now zero.
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+168)));
        branchTaken5 = ((ulong)ctx->GetU64(2))==((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(17,(int)(ctx->GetS32(16)+192));
        if (branchTaken5) { ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+164)));
        }
        }
        // Reached when +168 is zero, either initially or after the re-read; register 2 then holds
        // the word at +164.
        if (branchTaken5) { bool branchTaken6 = ((ulong)ctx->GetU64(2))==((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(17,(int)(ctx->GetS32(16)+192));
        if (!branchTaken6) { ctx->SetU64(31,0x002E5BB8u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(16)+ctx->GetU64(0)));
        // sub_002E5F18 is called with the object only when +164 is nonzero.
        sub_002E5F18(ctx, ram);
        ctx->SetS32(17,(int)(ctx->GetS32(16)+192));
        }
        }
        }
        }
        // Register 17 is object +192 on every path reaching here; the word at +180 is the second
        // argument.
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+180)));
        ctx->SetU64(31,0x002E5BC8u);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        sub_002E9388(ctx, ram);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(16)+188)));
        // A nonzero word at +188 ends the method after restoring register 16.
        if (((ulong)ctx->GetU64(2))!=((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)))) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+32)));
        } else { 
        ctx->SetU64(31,0x002E5BDCu);
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(17)+ctx->GetU64(0)));
        sub_002E9468(ctx, ram);
        // sub_002E5FD0 runs only when sub_002E9468 returns zero; the object plus three arguments
        // of 1 are passed.
        if (((ulong)ctx->GetU64(2))!=((ulong)((ulong)ctx->GetU64(0)+ctx->GetU64(0)))) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+32)));
        } else { 
        ctx->SetU64(4,(ulong)((ulong)ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(5,(int)1);
        ctx->SetS32(6,(int)1);
        ctx->SetU64(31,0x002E5BF8u);
        ctx->SetS32(7,(int)1);
        sub_002E5FD0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+32)));
        }
        }
        // Register 16 has already been restored on each branch above; register 17, register 31 and
        // the stack pointer are restored here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)(ctx->GetS32(29)+16)));
        ctx->SetU64(31,(ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29,(int)((int)ctx->GetS32(29)+48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Three guest routines that act on a CPU context and a byte array of guest memory, using MIPS
 * register numbering: 29 is the stack pointer, 31 the return address, 4–7 the arguments, 2 the
 * result and 0 the zero register. sub_001A07A8 sets up an object with five circular doubly linked
 * list heads at offsets 0, 12, 24, 36 and 48, each pointing at itself. It stores that object in
 * the global word at 0x00490000+8936 if that word is empty. sub_001A0878 clears that global when
 * it names the object, walks the five lists from offset 48 down to 0 passing each node to
 * sub_003C0540, and passes the object to sub_003C0480 when bit 0 of its second argument is set.
 * sub_001A0698 makes indirect calls through table pointers of its second and third arguments,
 * gates on sub_00253FD8 and sub_002535B0, and may append a node to a list headed 28 bytes into its
 * third argument. Each routine saves the callee-saved registers it uses in its frame and restores
 * them before RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Uses register 5 and register 6 as objects; register 4 on entry is overwritten before any
    /// use. Returns 0 in register 2 unless sub_00253FD8 yields exactly 1, and then returns 1
    /// whether or not a node is added.
    /// </summary>
    public static void sub_001A0698(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the routine returns at once, before the stack or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x001A0698u, ctx, ram)) return;
        // Opens a 96-byte frame: r16–r19 are saved as 128-bit values at 80, 64, 48 and 32, the
        // return address at 16, and bytes 0–7 serve as scratch for the node payload below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // Indirect call pattern: the object's first word points to a table, the signed 16-bit
        // value at table+8 is added to the object address to form the first argument, and the word
        // at table+12 is the target. For example, an object at 0x1000 with a table offset of -4
        // passes 0x0FFC.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        // The target is captured before registers 31 and 4 are rebuilt, so the call goes to the
        // table word just read.
        uint _tmp0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001A06CCul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tmp0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // The sign-extended 16-bit field at offset 192 of the first call's result is kept in r16
        // as a later argument.
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        uint _tmp1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001A06E4ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tmp1, ctx, ram);
        // The second call's result stays in r17, and sub_00253FD8 receives (r17, 13, that
        // offset-192 value, 0).
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, 13);
        ctx->SetU64(31, 0x001A06FCul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00253FD8(ctx, ram);
        ctx->SetS32(3, 1);
        // The comparison is taken before register 2 is zeroed, so any result other than 1 leaves 0
        // as this routine's return value.
        bool _tmp2 = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_tmp2) {
            ctx->SetU64(31, 0x001A0710ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002535B0(ctx, ram);
            // A zero from sub_002535B0 skips the node and still returns 1 through the else branch.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // The node value is the signed 16-bit field at offset 114 of the second call's
                // result, replaced by 30 when it reads 0.
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 114u));
                if (ctx->GetU64(17) == ctx->GetU64(0)) {
                    ctx->SetS32(17, 30);
                }
                // A third indirect call, through the second argument's table, supplies the word
                // later stored at node offset 8.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // r16 is the list head 28 bytes into the third argument. r16 and r17 are
                // callee-saved, so both survive the calls below.
                ctx->SetS32(16, ctx->GetS32(19) + 28);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                uint _tmp3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001A0740ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_tmp3, ctx, ram);
                ctx->SetS32(4, ctx->GetS32(19) + 36);
                ctx->SetS32(5, 16);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Both words are staged at sp+0 and sp+4 before sub_001249B0 is called with (third
                // argument+36, 16, 0, 0). The address it returns becomes the node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(17));
                ctx->SetU64(31, 0x001A075Cul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                // The left/right load and store pairs copy the 8 staged bytes to node offsets 8–15
                // without needing 8-byte alignment of either address.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 8u);
                // Tail insertion: node.next = head, node.prev = head.prev, old tail.next = node,
                // head.prev = node. With an empty head whose links point to itself, the node ends
                // up as both the first and the last entry.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                ctx->SetS32(2, 1);
            } else {
                ctx->SetS32(2, 1);
            }
        }
        // Restores the saved registers from the offsets used on entry and releases the 96-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Initialises the object in register 4 and returns it in register 2. Each list head, spaced 12
    /// bytes apart from offset 0 to 48, first has its address passed to sub_0047C480 with 0 and 8,
    /// and then both link words are set to the head's own address.
    /// </summary>
    public static void sub_001A07A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001A07A8u, ctx, ram)) return;
        // Opens a 160-byte frame, with r16–r19 saved at 144 down to 96 and the return address at
        // 80.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetS32(6, 8);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetS32(16, ctx->GetS32(19) + 12);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetU64(31, 0x001A07D8ul);
        // r16, r17 and r18 are preset to the heads at +12, +24 and +36 so each can be passed and
        // then linked after its call. r16 is reused for +48 once +12 is linked.
        ctx->SetS32(17, ctx->GetS32(19) + 24);
        sub_0047C480(ctx, ram);
        ctx->SetS32(18, ctx->GetS32(19) + 36);
        // The self-links are written after the sub_0047C480 call on the same head, so those bytes
        // end up holding the links whatever that call wrote.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(19));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A07F4ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(16));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 8);
        ctx->SetU64(31, 0x001A0810ul);
        ctx->SetS32(16, ctx->GetS32(19) + 48);
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24u, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(17));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A0828ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 36u, ctx->GetU32(18));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(18));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A0840ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, 0x00490000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48u, ctx->GetU32(16));
        // The global word at 0x00490000+8936 is set to this object only while it is 0, so the
        // first object initialised while it is empty stays recorded.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8936u));
        bool _tmp0 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(16));
        if (!_tmp0) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8936u, ctx->GetU32(19));
        }
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 with list heads at the offsets sub_001A07A8 initialises, and a
    /// flags word in register 5. Only bit 0 of the flags is read.
    /// </summary>
    public static void sub_001A0878(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001A0878u, ctx, ram)) return;
        // Opens a 128-byte frame, with r16–r22 saved at 112 down to 16 and the return address at
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(3, 0x00490000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8936u));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        // When the global at 0x00490000+8936 equals this object, it is cleared to 0. The word at
        // 0x00490000+8932, if nonzero, is then passed to sub_001A0380.
        bool _tmp0 = ctx->GetU64(2) != ctx->GetU64(17);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_tmp0) {
            ctx->SetS32(2, 0x00490000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8936u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8932u));
            bool _tmp1 = ctx->GetU64(4) == ctx->GetU64(0);
            // r22 receives bit 0 of the flags on every path. For example, flags 3 gives 1 and
            // flags 2 gives 0.
            ctx->SetU64(22, ctx->GetU64(18) & 1ul);
            if (!_tmp1) {
                ctx->SetU64(31, 0x001A08CCul);
                sub_001A0380(ctx, ram);
                ctx->SetU64(22, ctx->GetU64(18) & 1ul);
            }
        } else {
            ctx->SetU64(22, ctx->GetU64(18) & 1ul);
        }
        // r18–r21 hold the head addresses +48, +36, +24 and +12, and r17 itself is the head at +0.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
        ctx->SetS32(18, ctx->GetS32(17) + 48);
        ctx->SetS32(19, ctx->GetS32(17) + 36);
        ctx->SetS32(20, ctx->GetS32(17) + 24);
        bool _tmp2 = ctx->GetU64(16) == ctx->GetU64(18);
        ctx->SetS32(21, ctx->GetS32(17) + 12);
        if (!_tmp2) {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool _tmp4;
            // The next pointer is read into r16 before sub_003C0540 is called on the current node,
            // so the callee may change that node without losing the walk. The call is skipped for
            // a node address of 0, and the walk stops when the next pointer comes back to the
            // head.
            do {
                bool _tmp3 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (!_tmp3) {
                    ctx->SetU64(31, 0x001A0900ul);
                    sub_003C0540(ctx, ram);
                }
                _tmp4 = ctx->GetU64(16) != ctx->GetU64(18);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (_tmp4);
        }
        // Same walk for the head at +36. An empty list, whose head points to itself, skips the
        // loop and reads the next head's first link directly.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        if (ctx->GetU64(16) == ctx->GetU64(19)) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        } else {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool _tmp6;
            do {
                bool _tmp5 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (!_tmp5) {
                    ctx->SetU64(31, 0x001A0928ul);
                    sub_003C0540(ctx, ram);
                }
                _tmp6 = ctx->GetU64(16) != ctx->GetU64(19);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (_tmp6);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        }
        // The head at +24 is handled the same way.
        if (ctx->GetU64(16) == ctx->GetU64(20)) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        } else {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool _tmp8;
            do {
                bool _tmp7 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (!_tmp7) {
                    ctx->SetU64(31, 0x001A0950ul);
                    sub_003C0540(ctx, ram);
                }
                _tmp8 = ctx->GetU64(16) != ctx->GetU64(20);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (_tmp8);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        }
        // The head at +12 is handled the same way, and the final walk below covers the head at +0.
        if (ctx->GetU64(16) == ctx->GetU64(21)) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        } else {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool _tmp10;
            do {
                bool _tmp9 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (!_tmp9) {
                    ctx->SetU64(31, 0x001A0978ul);
                    sub_003C0540(ctx, ram);
                }
                _tmp10 = ctx->GetU64(16) != ctx->GetU64(21);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (_tmp10);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        }
        // For the +0 list the head address is r17, the object itself.
        bool _tmp11 = ctx->GetU64(16) == ctx->GetU64(17);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_tmp11) {
            bool _tmp13;
            do {
                bool _tmp12 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (!_tmp12) {
                    ctx->SetU64(31, 0x001A09A0ul);
                    sub_003C0540(ctx, ram);
                }
                _tmp13 = ctx->GetU64(16) != ctx->GetU64(17);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (_tmp13);
        }
        // The object is passed to sub_003C0480 only when flag bit 0 was set, and only after all
        // five lists are walked.
        bool _tmp14 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if (!_tmp14) {
            ctx->SetU64(31, 0x001A09B8ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        }
        // Restores r17–r22 and the return address, then releases the 128-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Carries out one 4-byte command record against an object whose address arrives in r4 and stays in
 * r17 for the whole call. The record is located by sub_001A3168 and copied to the frame. Its first
 * byte picks a handler through a table of code addresses in guest memory. Many handlers first
 * resolve signed operand codes from bytes 1 to 3: codes 1 to 17 read the object's word array at
 * +84, one of its fields +116 to +144, or a shared global word, and any other code gives 1.
 * Handlers end by calling sub_001A3E88 with the object, a code and a value, by changing the word
 * pair at +24/+28 or +20, or, on failure, by calling sub_001DBA30. Every normal path leaves
 * through one exit that restores the saved registers and sets r2 to 1.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// All inputs and outputs go through ctx registers and guest memory. r4 holds the object
    /// address, r29 the guest stack pointer and r31 the caller's return address, and the result is
    /// r2. Labels named L_ plus a number are targets that a table lookup can choose. The L_merge
    /// labels are join points that several handlers share.
    /// </summary>
    public static unsafe void sub_001A3FD0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the method returns before it builds a
        // frame, so nothing in guest memory or the saved registers is touched on that path.
        if (RuntimeDispatcher.CheckEntry(1720272, ctx, ram))
        {
            return;
        }
        // Opens a 256-byte frame by lowering r29. Offsets 96 to 255 hold saved registers. Offsets
        // 0 to 3 hold the copy of the record, offsets from 16 up hold a list of words that one
        // handler gathers, and 80, 84 and 88 hold single result words. L_exit adds the same 256
        // back.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // Saves r16 to r23 and r30 as full 128-bit values and r31 as 64 bits, because the handlers
        // use these registers across calls. L_exit reloads all of them but r16 from these offsets.
        // r16 is reloaded separately before every jump to the exit.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetVec(16));
        // r0 always reads as zero, so adding it copies r4. The object address moves into a saved
        // register so it survives every call below, and all field accesses go through r17.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetVec(18));
        // r3 points at the word pair at object+24, and r4 becomes the same address, as the
        // argument for sub_001A3168.
        ctx->SetS32(3, ctx->GetS32(17) + 24);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU64(31));
        // Before the record is fetched, the words at +24 and +28 are copied to +40 and +44. Some
        // handlers later copy +40/+44 back over +24/+28, so the pair restored there is the pair as
        // it stood when this method was entered.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 40), ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
        // r31 is loaded with the guest return address the callee expects. The same step comes just
        // before every direct call in this method.
        ctx->SetU64(31, 1720348);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 44), ctx->GetU32(2));
        // Called with r4 = object+24. The value left in r2 is then used as the address of the
        // 4-byte record this step handles.
        sub_001A3168(ctx, ram);
        // LoadWordLeft and LoadWordRight together read the 4 bytes at r2 into r3 whether or not r2
        // is 4-byte aligned. The matching store pair writes them to the frame at r29+0..3, and
        // every handler reads bytes 0 to 3 and the halfword at +2 from this copy.
        Ps2Memory.LoadWordLeft(ctx, ram, 3, ctx->GetU32(2) + 3);
        Ps2Memory.LoadWordRight(ctx, ram, 3, ctx->GetU32(2));
        Ps2Memory.StoreWordLeft(ctx, ram, 3, ctx->GetU32(29) + 3);
        Ps2Memory.StoreWordRight(ctx, ram, 3, ctx->GetU32(29));
        // Byte 0 selects the handler. It is read zero-extended and lowered by 2, and the shift
        // pair sign-extends the low 8 bits. Byte 5 gives 3, byte 1 gives -1, and byte 130 gives
        // 128 before the shifts and -128 after.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
        ctx->SetS32(4, ctx->GetS32(2) >> 24);
        // Unsigned test for an index below 88. A negative index reads as a huge unsigned value and
        // fails, so only bytes 2 to 89 reach the table. Any other byte skips the whole block and
        // lands at L_1726244.
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 88) ? 1L : 0L));
        bool _bcond_1 = ctx->GetU64(3) == ctx->GetU64(0);
        // r2 gets the table base constant on both paths, but only the in-range path reads it.
        ctx->SetS32(2, 4915200);
        if (!_bcond_1)
        {
            // Table address = index * 4 + base + 20608, so index 3 reads the word 12 bytes past
            // the table start. The word read there is then treated as a code address.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 20608);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The table word is matched against the label numbers of this method in range buckets,
            // each holding a switch. A match jumps to the label that carries the same number.
            uint _bsw_1 = ctx->GetU32(4);
            if (_bsw_1 <= 1722200u)
            {
                switch (_bsw_1)
                {
                    case 1720416u: goto L_1720416;
                    case 1720432u: goto L_1720432;
                    case 1720464u: goto L_1720464;
                    case 1720632u: goto L_1720632;
                    case 1720800u: goto L_1720800;
                    case 1720824u: goto L_1720824;
                    case 1721044u: goto L_1721044;
                    case 1721220u: goto L_1721220;
                    case 1721280u: goto L_1721280;
                    case 1721628u: goto L_1721628;
                    case 1721800u: goto L_1721800;
                    case 1722120u: goto L_1722120;
                    case 1722132u: goto L_1722132;
                    case 1722152u: goto L_1722152;
                    case 1722184u: goto L_1722184;
                    case 1722192u: goto L_1722192;
                    case 1722200u: goto L_1722200;
                }
            }
            else if (_bsw_1 <= 1724016u)
            {
                switch (_bsw_1)
                {
                    case 1722244u: goto L_1722244;
                    case 1722556u: goto L_1722556;
                    case 1722880u: goto L_1722880;
                    case 1723204u: goto L_1723204;
                    case 1723532u: goto L_1723532;
                    case 1723920u: goto L_1723920;
                    case 1723940u: goto L_1723940;
                    case 1723960u: goto L_1723960;
                    case 1724016u: goto L_1724016;
                }
            }
            else if (_bsw_1 <= 1724600u)
            {
                switch (_bsw_1)
                {
                    case 1724088u: goto L_1724088;
                    case 1724308u: goto L_1724308;
                    case 1724416u: goto L_1724416;
                    case 1724600u: goto L_1724600;
                }
            }
            else if (_bsw_1 <= 1725300u)
            {
                switch (_bsw_1)
                {
                    case 1724776u: goto L_1724776;
                    case 1725300u: goto L_1725300;
                }
            }
            else
            {
                switch (_bsw_1)
                {
                    case 1725860u: goto L_1725860;
                    case 1726244u: goto L_1726244;
                    case 1726252u: goto L_1726252;
                }
            }
            // A table word that matches no label goes to RuntimeDispatcher.JumpIndirect, and the
            // method returns at once without restoring registers or freeing the frame.
            RuntimeDispatcher.JumpIndirect(_bsw_1, ctx, ram);
            return;
            // Handler: calls sub_001DBBB0 with the object in r4, then finishes.
            L_1720416: ;
            ctx->SetU64(31, 1720424);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DBBB0(ctx, ram);
            // _bdeq_N is always 1, so the goto below is always taken. The line placed between the
            // flag and its test still runs first. The same shape recurs throughout this method.
            int _bdeq_1 = 1;
            // Reloads r16 from its save slot before leaving. L_exit restores the other saved
            // registers but not r16.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_1 != 0)
            {
                goto L_exit;
            }
            // Handler: calls sub_001A3E88 with the object, byte 1 as a signed code in r5 and the
            // halfword at record offset 2 in r6.
            L_1720432: ;
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Read16 zero-extends, so r6 gets a value from 0 to 65535.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            // The shift pair sign-extends byte 1: byte 200 becomes -56, and byte 100 stays 100.
            ctx->SetS32(5, (int)ctx->GetU32(5) << 24);
            ctx->SetU64(31, 1720456);
            ctx->SetS32(5, ctx->GetS32(5) >> 24);
            sub_001A3E88(ctx, ram);
            int _bdeq_2 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_2 != 0)
            {
                goto L_exit;
            }
            // Handler: resolves byte 2 as an operand code into r6 and keeps the raw byte 1 code in
            // r5. At L_merge_16 it calls sub_001A3E88(object, byte 1 code, value).
            L_1720464: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(6, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            // The table index is the code minus 1. The unsigned test against 17 accepts only codes
            // 1 to 17. A code of 0 gives -1, which is far above 16 when read as unsigned, so 0 and
            // all negative codes fall through to the default of 1.
            ctx->SetS32(4, ctx->GetS32(6) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) >> 24);
            if (!_bcond_2)
            {
                // This handler's operand table starts at the base plus 20960 and holds one code
                // address for each code from 1 to 17.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 20960);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Ten labels can receive the jump. A word that matches none of them leaves through
                // JumpIndirect.
                uint _bsw_2 = ctx->GetU32(4);
                if (_bsw_2 <= 1720572)
                {
                    switch (_bsw_2)
                    {
                        case 1720528u: goto L_1720528;
                        case 1720548u: goto L_1720548;
                        case 1720556u: goto L_1720556;
                        case 1720564u: goto L_1720564;
                        case 1720572u: goto L_1720572;
                    }
                }
                else if (_bsw_2 <= 1720588)
                {
                    switch (_bsw_2)
                    {
                        case 1720580u: goto L_1720580;
                        case 1720588u: goto L_1720588;
                    }
                }
                else
                {
                    switch (_bsw_2)
                    {
                        case 1720596u: goto L_1720596;
                        case 1720604u: goto L_1720604;
                        case 1720612u: goto L_1720612;
                    }
                }
                // No label matched, so the method leaves through the dispatcher with the frame
                // still open, as at the first lookup.
                RuntimeDispatcher.JumpIndirect(_bsw_2, ctx, ram);
                return;
                // Indexed read from the word array at object+84, at position code-1. Code 3 reads
                // the word at +92.
                L_1720528: ;
                ctx->SetS32(2, ctx->GetS32(6) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_3 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_3 != 0)
                {
                    goto L_merge_16;
                }
                // This label and the seven after it each read one fixed word of the object: +116,
                // +120, +124 and so on up to +144, whatever the code was.
                L_1720548: ;
                int _bdeq_4 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_4 != 0)
                {
                    goto L_merge_16;
                }
                L_1720556: ;
                int _bdeq_5 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_5 != 0)
                {
                    goto L_merge_16;
                }
                L_1720564: ;
                int _bdeq_6 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_6 != 0)
                {
                    goto L_merge_16;
                }
                L_1720572: ;
                int _bdeq_7 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_7 != 0)
                {
                    goto L_merge_16;
                }
                L_1720580: ;
                int _bdeq_8 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_8 != 0)
                {
                    goto L_merge_16;
                }
                L_1720588: ;
                int _bdeq_9 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_9 != 0)
                {
                    goto L_merge_16;
                }
                L_1720596: ;
                int _bdeq_10 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_10 != 0)
                {
                    goto L_merge_16;
                }
                L_1720604: ;
                int _bdeq_11 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_11 != 0)
                {
                    goto L_merge_16;
                }
                // Reads a word at a fixed guest address built from two constants. The word is
                // shared by every object, not taken from this one.
                L_1720612: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_12 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_12 != 0)
                {
                    goto L_merge_16;
                }
            }
            // Reached only when the code is outside 1 to 17. The value defaults to 1 and control
            // joins L_merge_16.
            int _bdeq_13 = 1;
            ctx->SetS32(6, 1);
            if (_bdeq_13 != 0)
            {
                goto L_merge_16;
            }
            // Handler: the same steps as L_1720464, but through its own table at base+21040. It
            // resolves byte 2 into r6 and passes byte 1 and that value to sub_001A3E88.
            L_1720632: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(6, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(6) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) >> 24);
            // Codes outside 1 to 17 skip the table and get 1 after the block.
            if (!_bcond_3)
            {
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21040);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_3 = ctx->GetU32(4);
                if (_bsw_3 <= 1720740)
                {
                    switch (_bsw_3)
                    {
                        case 1720696u: goto L_1720696;
                        case 1720716u: goto L_1720716;
                        case 1720724u: goto L_1720724;
                        case 1720732u: goto L_1720732;
                        case 1720740u: goto L_1720740;
                    }
                }
                else if (_bsw_3 <= 1720756)
                {
                    switch (_bsw_3)
                    {
                        case 1720748u: goto L_1720748;
                        case 1720756u: goto L_1720756;
                    }
                }
                else
                {
                    switch (_bsw_3)
                    {
                        case 1720764u: goto L_1720764;
                        case 1720772u: goto L_1720772;
                        case 1720780u: goto L_1720780;
                    }
                }
                // An unmatched table word leaves through the dispatcher without restoring
                // anything.
                RuntimeDispatcher.JumpIndirect(_bsw_3, ctx, ram);
                return;
                // Reads the object's array at +84 at index code-1, held in r6 minus 1.
                L_1720696: ;
                ctx->SetS32(2, ctx->GetS32(6) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_14 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_14 != 0)
                {
                    goto L_merge_16;
                }
                // The fixed-field reads, +116 through +144, follow the same order as in the
                // earlier table.
                L_1720716: ;
                int _bdeq_15 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_15 != 0)
                {
                    goto L_merge_16;
                }
                L_1720724: ;
                int _bdeq_16 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_16 != 0)
                {
                    goto L_merge_16;
                }
                L_1720732: ;
                int _bdeq_17 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_17 != 0)
                {
                    goto L_merge_16;
                }
                L_1720740: ;
                int _bdeq_18 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_18 != 0)
                {
                    goto L_merge_16;
                }
                L_1720748: ;
                int _bdeq_19 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_19 != 0)
                {
                    goto L_merge_16;
                }
                L_1720756: ;
                int _bdeq_20 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_20 != 0)
                {
                    goto L_merge_16;
                }
                L_1720764: ;
                int _bdeq_21 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_21 != 0)
                {
                    goto L_merge_16;
                }
                L_1720772: ;
                int _bdeq_22 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_22 != 0)
                {
                    goto L_merge_16;
                }
                // Reads the shared global word, the last of the ten sources.
                L_1720780: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_23 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_23 != 0)
                {
                    goto L_merge_16;
                }
            }
            // Default value 1 for an out-of-range byte 2, then the shared call.
            int _bdeq_24 = 1;
            ctx->SetS32(6, 1);
            if (_bdeq_24 != 0)
            {
                goto L_merge_16;
            }
            // Handler: adds the halfword at record offset 2 (0 to 65535) to the word at object+28,
            // then finishes. With +28 at 40 and a halfword of 12, the new value is 52.
            L_1720800: ;
            ctx->SetS32(4, ctx->GetS32(17) + 24);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            int _bdeq_25 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(2));
            if (_bdeq_25 != 0)
            {
                goto L_1726252;
            }
            // Handler: reads object word +0 as the address of a header record. If bit 7 of the
            // header's byte at +24 is set, it first calls sub_001A3E88(object, 17, 0).
            L_1720824: ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 24)));
            // Shifting the zero-extended byte right by 7 keeps only its top bit: byte 200 gives 1,
            // and byte 100 gives 0.
            ctx->SetU64(2, ctx->GetU64(2) >> 7);
            bool _bcond_4 = ctx->GetU64(2) == ctx->GetU64(0);
            // r4 is set to the object on both paths. The condition was captured on the line
            // before, so this write cannot change it.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_bcond_4)
            {
                ctx->SetS32(5, 17);
                ctx->SetU64(31, 1720856);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001A3E88(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            // Masks the header word at +20 with the constant in r3. A set bit takes the new pair
            // from header+44. A clear bit runs the else branch.
            ctx->SetS32(3, 8388608);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The header word at +44 becomes the new value for +24 after the branch.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 44)));
            }
            else
            {
                // Bit clear. Object+20 becomes word +20 of the global record plus 2; the global
                // record's address is read from +1424 of a constant base. Then a zero word at
                // object+48 finishes the handler at once.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 48)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 1424)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20)));
                ctx->SetS32(2, ctx->GetS32(2) + 2);
                bool _bcond_5 = ctx->GetU64(5) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20), ctx->GetU32(2));
                if (_bcond_5)
                {
                    goto L_1726252;
                }
                // A zero word at object+80 goes to L_merge_40, which calls sub_001DBA30 on the
                // object and finishes.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 80)));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    goto L_merge_40;
                }
                // sub_001DC148 receives the word from object+80 in r4 and the word from +48, still
                // in r5. A zero result also goes to L_merge_40.
                ctx->SetU64(31, 1720928);
                sub_001DC148(ctx, ram);
                bool _bcond_6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (_bcond_6)
                {
                    goto L_merge_40;
                }
                // Non-zero result. Three calls to sub_001A3E88 pass (15, 0), (14, 9) and (16, 100)
                // as code and value. A 1 is stored at object+132, and a last call passes (12, 1).
                // r4 is reloaded before each call because argument registers are not kept across
                // calls.
                ctx->SetS32(5, 15);
                ctx->SetU64(31, 1720948);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001A3E88(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 14);
                ctx->SetU64(31, 1720964);
                ctx->SetS32(6, 9);
                sub_001A3E88(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 1720980);
                ctx->SetS32(6, 100);
                sub_001A3E88(ctx, ram);
                ctx->SetS32(3, 1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 132), ctx->GetU32(3));
                ctx->SetS32(5, 12);
                ctx->SetU64(31, 1721004);
                ctx->SetS32(6, 1);
                sub_001A3E88(ctx, ram);
                int _bdeq_26 = 1;
                // r16 is reloaded, and the handler finishes after the setter calls.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
                if (_bdeq_26 != 0)
                {
                    goto L_exit;
                }
            }
            // Bit set. Object+24 gets the header's +44 word and object+28 gets 0. The pair is then
            // read back and copied to +32/+36, so both pairs end up equal.
            ctx->SetS32(4, ctx->GetS32(17) + 24);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 32), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
            int _bdeq_27 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 36), ctx->GetU32(3));
            if (_bdeq_27 != 0)
            {
                goto L_1726252;
            }
            // Handler: resolves byte 1 into r5, then stores word +20 of the global record plus
            // that value at object+20.
            L_1721044: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 17) ? 1L : 0L));
            bool _bcond_7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_7)
            {
                // Byte 1 code minus 1, times 4, indexes this handler's table at base+21120.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21120);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_4 = ctx->GetU32(4);
                if (_bsw_4 <= 1721140)
                {
                    switch (_bsw_4)
                    {
                        case 1721096u: goto L_1721096;
                        case 1721116u: goto L_1721116;
                        case 1721124u: goto L_1721124;
                        case 1721132u: goto L_1721132;
                        case 1721140u: goto L_1721140;
                    }
                }
                else if (_bsw_4 <= 1721156)
                {
                    switch (_bsw_4)
                    {
                        case 1721148u: goto L_1721148;
                        case 1721156u: goto L_1721156;
                    }
                }
                else
                {
                    switch (_bsw_4)
                    {
                        case 1721164u: goto L_1721164;
                        case 1721172u: goto L_1721172;
                        case 1721180u: goto L_1721180;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_4, ctx, ram);
                return;
                // Array read at object+84, position code-1, with r5 still holding the raw code.
                L_1721096: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_28 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_28 != 0)
                {
                    goto L_merge_01;
                }
                L_1721116: ;
                int _bdeq_29 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_29 != 0)
                {
                    goto L_merge_01;
                }
                L_1721124: ;
                int _bdeq_30 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_30 != 0)
                {
                    goto L_merge_01;
                }
                L_1721132: ;
                int _bdeq_31 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_31 != 0)
                {
                    goto L_merge_01;
                }
                L_1721140: ;
                int _bdeq_32 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_32 != 0)
                {
                    goto L_merge_01;
                }
                L_1721148: ;
                int _bdeq_33 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_33 != 0)
                {
                    goto L_merge_01;
                }
                L_1721156: ;
                int _bdeq_34 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_34 != 0)
                {
                    goto L_merge_01;
                }
                L_1721164: ;
                int _bdeq_35 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_35 != 0)
                {
                    goto L_merge_01;
                }
                L_1721172: ;
                int _bdeq_36 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_36 != 0)
                {
                    goto L_merge_01;
                }
                // Global-word source for this handler's lookup.
                L_1721180: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_37 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_37 != 0)
                {
                    goto L_merge_01;
                }
            }
            // An out-of-range byte 1 gives r5 = 1 before the join.
            ctx->SetS32(5, 1);
            // Joins with the resolved value in r5. If the global word is 30 and the value is 4,
            // object+20 becomes 34.
            L_merge_01: ;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1424)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            int _bdeq_38 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20), ctx->GetU32(3));
            if (_bdeq_38 != 0)
            {
                goto L_1726252;
            }
            // Handler: first sets object+20 to the global word +20 plus 2. If object+80 is
            // non-zero, it passes that word to sub_001DC148. When that call also returns non-zero,
            // it lowers object+28 by 1. A zero at either step finishes without the decrement.
            L_1721220: ;
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 80)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 1424)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20)));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            bool _bcond_8 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20), ctx->GetU32(2));
            if (_bcond_8)
            {
                goto L_1726252;
            }
            ctx->SetU64(31, 1721256);
            // r4 takes the word from +80. r5 already holds the same word.
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001DC148(ctx, ram);
            bool _bcond_9 = ctx->GetU64(2) == ctx->GetU64(0);
            // r3 = object+24 is set before the test, and only the non-zero path uses it to reach
            // +28.
            ctx->SetS32(3, ctx->GetS32(17) + 24);
            if (_bcond_9)
            {
                goto L_1726252;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            int _bdeq_39 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(2));
            if (_bdeq_39 != 0)
            {
                goto L_1726252;
            }
            // Handler: resolves byte 1 into r5 and byte 2 into r2. Equal values finish the
            // handler. Unequal values lower object+28 by 1 and set object+20 to the global word
            // plus 2.
            L_1721280: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(3) >> 24);
            if (!_bcond_10)
            {
                // The first operand's table sits at base+21200. Byte 2 is parked in r6 and is not
                // used by this lookup.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21200);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_5 = ctx->GetU32(4);
                if (_bsw_5 <= 1721388)
                {
                    switch (_bsw_5)
                    {
                        case 1721344u: goto L_1721344;
                        case 1721364u: goto L_1721364;
                        case 1721372u: goto L_1721372;
                        case 1721380u: goto L_1721380;
                        case 1721388u: goto L_1721388;
                    }
                }
                else if (_bsw_5 <= 1721404)
                {
                    switch (_bsw_5)
                    {
                        case 1721396u: goto L_1721396;
                        case 1721404u: goto L_1721404;
                    }
                }
                else
                {
                    switch (_bsw_5)
                    {
                        case 1721412u: goto L_1721412;
                        case 1721420u: goto L_1721420;
                        case 1721428u: goto L_1721428;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_5, ctx, ram);
                return;
                // Indexed array read for byte 1, into r5.
                L_1721344: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_40 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_40 != 0)
                {
                    goto L_merge_02;
                }
                L_1721364: ;
                int _bdeq_41 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_41 != 0)
                {
                    goto L_merge_02;
                }
                L_1721372: ;
                int _bdeq_42 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_42 != 0)
                {
                    goto L_merge_02;
                }
                L_1721380: ;
                int _bdeq_43 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_43 != 0)
                {
                    goto L_merge_02;
                }
                L_1721388: ;
                int _bdeq_44 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_44 != 0)
                {
                    goto L_merge_02;
                }
                L_1721396: ;
                int _bdeq_45 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_45 != 0)
                {
                    goto L_merge_02;
                }
                L_1721404: ;
                int _bdeq_46 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_46 != 0)
                {
                    goto L_merge_02;
                }
                L_1721412: ;
                int _bdeq_47 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_47 != 0)
                {
                    goto L_merge_02;
                }
                L_1721420: ;
                int _bdeq_48 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_48 != 0)
                {
                    goto L_merge_02;
                }
                L_1721428: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_49 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_49 != 0)
                {
                    goto L_merge_02;
                }
            }
            // Byte 1 out of range: r5 = 1.
            ctx->SetS32(5, 1);
            // The second operand starts from byte 2, held in r6. r6 now becomes code-1 and indexes
            // the table at base+21280.
            L_merge_02: ;
            ctx->SetS32(2, ctx->GetS32(6) + -1);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_11)
            {
                // r6 already holds code-1, so this lookup and the indexed read below shift it
                // without subtracting again.
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21280);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_6 = ctx->GetU32(4);
                if (_bsw_6 <= 1721528)
                {
                    switch (_bsw_6)
                    {
                        case 1721488u: goto L_1721488;
                        case 1721504u: goto L_1721504;
                        case 1721512u: goto L_1721512;
                        case 1721520u: goto L_1721520;
                        case 1721528u: goto L_1721528;
                    }
                }
                else if (_bsw_6 <= 1721544)
                {
                    switch (_bsw_6)
                    {
                        case 1721536u: goto L_1721536;
                        case 1721544u: goto L_1721544;
                    }
                }
                else
                {
                    switch (_bsw_6)
                    {
                        case 1721552u: goto L_1721552;
                        case 1721560u: goto L_1721560;
                        case 1721568u: goto L_1721568;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_6, ctx, ram);
                return;
                // Array read at object+84 + (code-1) * 4, into r2.
                L_1721488: ;
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_50 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_50 != 0)
                {
                    goto L_merge_03;
                }
                L_1721504: ;
                int _bdeq_51 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_51 != 0)
                {
                    goto L_merge_03;
                }
                L_1721512: ;
                int _bdeq_52 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_52 != 0)
                {
                    goto L_merge_03;
                }
                L_1721520: ;
                int _bdeq_53 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_53 != 0)
                {
                    goto L_merge_03;
                }
                L_1721528: ;
                int _bdeq_54 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_54 != 0)
                {
                    goto L_merge_03;
                }
                L_1721536: ;
                int _bdeq_55 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_55 != 0)
                {
                    goto L_merge_03;
                }
                L_1721544: ;
                int _bdeq_56 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_56 != 0)
                {
                    goto L_merge_03;
                }
                L_1721552: ;
                int _bdeq_57 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_57 != 0)
                {
                    goto L_merge_03;
                }
                L_1721560: ;
                int _bdeq_58 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_58 != 0)
                {
                    goto L_merge_03;
                }
                L_1721568: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_59 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_59 != 0)
                {
                    goto L_merge_03;
                }
            }
            // Byte 2 out of range: r2 = 1.
            ctx->SetS32(2, 1);
            // Both values are in place. The equality test compares the full 64-bit registers.
            L_merge_03: ;
            bool _bcond_12 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(5, ctx->GetS32(17) + 24);
            if (_bcond_12)
            {
                goto L_1726252;
            }
            // Unequal. Object+28 is lowered first, and then object+20 is set from the global
            // record, read again here.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1424)));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20)));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            int _bdeq_60 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20), ctx->GetU32(2));
            if (_bdeq_60 != 0)
            {
                goto L_1726252;
            }
            // Handler: resolves byte 1 into r5 and calls sub_001DBB90(object, value, 0).
            L_1721628: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 17) ? 1L : 0L));
            bool _bcond_13 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_13)
            {
                // The table for this handler is at base+21360.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21360);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_7 = ctx->GetU32(4);
                if (_bsw_7 <= 1721724)
                {
                    switch (_bsw_7)
                    {
                        case 1721680u: goto L_1721680;
                        case 1721700u: goto L_1721700;
                        case 1721708u: goto L_1721708;
                        case 1721716u: goto L_1721716;
                        case 1721724u: goto L_1721724;
                    }
                }
                else if (_bsw_7 <= 1721740)
                {
                    switch (_bsw_7)
                    {
                        case 1721732u: goto L_1721732;
                        case 1721740u: goto L_1721740;
                    }
                }
                else
                {
                    switch (_bsw_7)
                    {
                        case 1721748u: goto L_1721748;
                        case 1721756u: goto L_1721756;
                        case 1721764u: goto L_1721764;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_7, ctx, ram);
                return;
                // Indexed read into r5 from the object's array.
                L_1721680: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_61 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_61 != 0)
                {
                    goto L_merge_04;
                }
                L_1721700: ;
                int _bdeq_62 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_62 != 0)
                {
                    goto L_merge_04;
                }
                L_1721708: ;
                int _bdeq_63 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_63 != 0)
                {
                    goto L_merge_04;
                }
                L_1721716: ;
                int _bdeq_64 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_64 != 0)
                {
                    goto L_merge_04;
                }
                L_1721724: ;
                int _bdeq_65 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_65 != 0)
                {
                    goto L_merge_04;
                }
                L_1721732: ;
                int _bdeq_66 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_66 != 0)
                {
                    goto L_merge_04;
                }
                L_1721740: ;
                int _bdeq_67 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_67 != 0)
                {
                    goto L_merge_04;
                }
                L_1721748: ;
                int _bdeq_68 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_68 != 0)
                {
                    goto L_merge_04;
                }
                L_1721756: ;
                int _bdeq_69 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_69 != 0)
                {
                    goto L_merge_04;
                }
                L_1721764: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_70 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_70 != 0)
                {
                    goto L_merge_04;
                }
            }
            // An out-of-range code gives r5 = 1 before the call.
            ctx->SetS32(5, 1);
            // r6 is set to 0 as the third argument.
            L_merge_04: ;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1721792);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DBB90(ctx, ram);
            int _bdeq_71 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_71 != 0)
            {
                goto L_exit;
            }
            // Handler: like L_1721628, but it also resolves byte 2. sub_001DBB90 gets (object,
            // byte 1 value, byte 2 value).
            L_1721800: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_14 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(3) >> 24);
            if (!_bcond_14)
            {
                // First lookup through base+21440. Byte 2 waits in r6.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21440);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_8 = ctx->GetU32(4);
                if (_bsw_8 <= 1721908)
                {
                    switch (_bsw_8)
                    {
                        case 1721864u: goto L_1721864;
                        case 1721884u: goto L_1721884;
                        case 1721892u: goto L_1721892;
                        case 1721900u: goto L_1721900;
                        case 1721908u: goto L_1721908;
                    }
                }
                else if (_bsw_8 <= 1721924)
                {
                    switch (_bsw_8)
                    {
                        case 1721916u: goto L_1721916;
                        case 1721924u: goto L_1721924;
                    }
                }
                else
                {
                    switch (_bsw_8)
                    {
                        case 1721932u: goto L_1721932;
                        case 1721940u: goto L_1721940;
                        case 1721948u: goto L_1721948;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_8, ctx, ram);
                return;
                // Array read at index code-1, into r5.
                L_1721864: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_72 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_72 != 0)
                {
                    goto L_merge_05;
                }
                L_1721884: ;
                int _bdeq_73 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_73 != 0)
                {
                    goto L_merge_05;
                }
                L_1721892: ;
                int _bdeq_74 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_74 != 0)
                {
                    goto L_merge_05;
                }
                L_1721900: ;
                int _bdeq_75 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_75 != 0)
                {
                    goto L_merge_05;
                }
                L_1721908: ;
                int _bdeq_76 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_76 != 0)
                {
                    goto L_merge_05;
                }
                L_1721916: ;
                int _bdeq_77 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_77 != 0)
                {
                    goto L_merge_05;
                }
                L_1721924: ;
                int _bdeq_78 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_78 != 0)
                {
                    goto L_merge_05;
                }
                L_1721932: ;
                int _bdeq_79 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_79 != 0)
                {
                    goto L_merge_05;
                }
                L_1721940: ;
                int _bdeq_80 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_80 != 0)
                {
                    goto L_merge_05;
                }
                L_1721948: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_81 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_81 != 0)
                {
                    goto L_merge_05;
                }
            }
            // Byte 1 out of range gives 1.
            ctx->SetS32(5, 1);
            L_merge_05: ;
            // The second operand comes from byte 2 in r6. Its code minus 1 stays in r6 and indexes
            // the table at base+21520.
            ctx->SetS32(2, ctx->GetS32(6) + -1);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_15)
            {
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21520);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_9 = ctx->GetU32(4);
                if (_bsw_9 <= 1722048)
                {
                    switch (_bsw_9)
                    {
                        case 1722008u: goto L_1722008;
                        case 1722024u: goto L_1722024;
                        case 1722032u: goto L_1722032;
                        case 1722040u: goto L_1722040;
                        case 1722048u: goto L_1722048;
                    }
                }
                else if (_bsw_9 <= 1722064)
                {
                    switch (_bsw_9)
                    {
                        case 1722056u: goto L_1722056;
                        case 1722064u: goto L_1722064;
                    }
                }
                else
                {
                    switch (_bsw_9)
                    {
                        case 1722072u: goto L_1722072;
                        case 1722080u: goto L_1722080;
                        case 1722088u: goto L_1722088;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_9, ctx, ram);
                return;
                // r6 already holds code-1 here, and the read replaces it with the value.
                L_1722008: ;
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_82 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_82 != 0)
                {
                    goto L_merge_06;
                }
                L_1722024: ;
                int _bdeq_83 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_83 != 0)
                {
                    goto L_merge_06;
                }
                L_1722032: ;
                int _bdeq_84 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_84 != 0)
                {
                    goto L_merge_06;
                }
                L_1722040: ;
                int _bdeq_85 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_85 != 0)
                {
                    goto L_merge_06;
                }
                L_1722048: ;
                int _bdeq_86 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_86 != 0)
                {
                    goto L_merge_06;
                }
                L_1722056: ;
                int _bdeq_87 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_87 != 0)
                {
                    goto L_merge_06;
                }
                L_1722064: ;
                int _bdeq_88 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_88 != 0)
                {
                    goto L_merge_06;
                }
                L_1722072: ;
                int _bdeq_89 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_89 != 0)
                {
                    goto L_merge_06;
                }
                L_1722080: ;
                int _bdeq_90 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_90 != 0)
                {
                    goto L_merge_06;
                }
                L_1722088: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_91 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_91 != 0)
                {
                    goto L_merge_06;
                }
            }
            // Byte 2 out of range gives r6 = 1.
            ctx->SetS32(6, 1);
            // r5 and r6 now hold the two resolved values for sub_001DBB90.
            L_merge_06: ;
            ctx->SetU64(31, 1722112);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DBB90(ctx, ram);
            int _bdeq_92 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_92 != 0)
            {
                goto L_exit;
            }
            // The six handlers from here to L_merge_11 test object words +56, +60 and +64. When
            // the test passes they add the halfword at record offset 2 to object+28; when it fails
            // they finish with no change. This one adds only when +56 is non-zero.
            L_1722120: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56)));
            int _bdeq_93 = 1;
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            if (_bdeq_93 != 0)
            {
                goto L_merge_09;
            }
            // Adds only when +56 is zero. A non-zero +56 finishes straight away.
            L_1722132: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56)));
            bool _bcond_16 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            if (_bcond_16)
            {
                goto L_1726252;
            }
            int _bdeq_94 = 1;
            ctx->SetS32(3, ctx->GetS32(17) + 24);
            if (_bdeq_94 != 0)
            {
                goto L_merge_11;
            }
            // Adds only when +60 is non-zero and +56 is zero. L_merge_07 makes both tests.
            L_1722152: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 60)));
            // Entered with r2 holding +60 or +64 and r4 about to hold the halfword. A zero r2
            // finishes at once.
            L_merge_07: ;
            bool _bcond_17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            if (_bcond_17)
            {
                goto L_1726252;
            }
            // A non-zero +56 also finishes. Only a zero +56 lets control reach the add at
            // L_merge_11.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56)));
            bool _bcond_18 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bcond_18)
            {
                goto L_exit;
            }
            int _bdeq_95 = 1;
            ctx->SetS32(3, ctx->GetS32(17) + 24);
            if (_bdeq_95 != 0)
            {
                goto L_merge_11;
            }
            // Adds only when +64 is non-zero and +56 is zero, sharing the tests at L_merge_07.
            L_1722184: ;
            int _bdeq_96 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 64)));
            if (_bdeq_96 != 0)
            {
                goto L_merge_07;
            }
            // Adds when either +60 or +56 is non-zero.
            L_1722192: ;
            int _bdeq_97 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 60)));
            if (_bdeq_97 != 0)
            {
                goto L_merge_08;
            }
            // Adds when either +64 or +56 is non-zero.
            L_1722200: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 64)));
            L_merge_08: ;
            // A non-zero first word goes straight to the add. Otherwise +56 decides at L_merge_09.
            bool _bcond_19 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            if (_bcond_19)
            {
                goto L_merge_10;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56)));
            L_merge_09: ;
            // A zero r2 here finishes with no change, and r16 is reloaded on both paths.
            bool _bcond_20 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bcond_20)
            {
                goto L_exit;
            }
            L_merge_10: ;
            ctx->SetS32(3, ctx->GetS32(17) + 24);
            // r3 must point at object+24 on arrival. The halfword in r4 is added to the word at
            // +28.
            L_merge_11: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            int _bdeq_98 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(2));
            if (_bdeq_98 != 0)
            {
                goto L_1726252;
            }
            // Handler: resolves byte 1 into r6 and byte 2 into r2, then calls sub_001A3E88(object,
            // byte 1 code, first value + second value). r5 keeps the raw byte 1 code for that
            // call.
            L_1722244: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_21 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(3) >> 24);
            if (!_bcond_21)
            {
                // The byte 1 lookup for this handler uses the table at base+21600, and byte 2
                // waits in r7.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21600);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_10 = ctx->GetU32(4);
                if (_bsw_10 <= 1722352)
                {
                    switch (_bsw_10)
                    {
                        case 1722308u: goto L_1722308;
                        case 1722328u: goto L_1722328;
                        case 1722336u: goto L_1722336;
                        case 1722344u: goto L_1722344;
                        case 1722352u: goto L_1722352;
                    }
                }
                else if (_bsw_10 <= 1722368)
                {
                    switch (_bsw_10)
                    {
                        case 1722360u: goto L_1722360;
                        case 1722368u: goto L_1722368;
                    }
                }
                else
                {
                    switch (_bsw_10)
                    {
                        case 1722376u: goto L_1722376;
                        case 1722384u: goto L_1722384;
                        case 1722392u: goto L_1722392;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_10, ctx, ram);
                return;
                // Array read for byte 1, into r6.
                L_1722308: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_99 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_99 != 0)
                {
                    goto L_merge_12;
                }
                L_1722328: ;
                int _bdeq_100 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_100 != 0)
                {
                    goto L_merge_12;
                }
                L_1722336: ;
                int _bdeq_101 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_101 != 0)
                {
                    goto L_merge_12;
                }
                L_1722344: ;
                int _bdeq_102 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_102 != 0)
                {
                    goto L_merge_12;
                }
                L_1722352: ;
                int _bdeq_103 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_103 != 0)
                {
                    goto L_merge_12;
                }
                L_1722360: ;
                int _bdeq_104 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_104 != 0)
                {
                    goto L_merge_12;
                }
                L_1722368: ;
                int _bdeq_105 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_105 != 0)
                {
                    goto L_merge_12;
                }
                L_1722376: ;
                int _bdeq_106 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_106 != 0)
                {
                    goto L_merge_12;
                }
                L_1722384: ;
                int _bdeq_107 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_107 != 0)
                {
                    goto L_merge_12;
                }
                L_1722392: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_108 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_108 != 0)
                {
                    goto L_merge_12;
                }
            }
            // Byte 1 out of range gives r6 = 1.
            ctx->SetS32(6, 1);
            L_merge_12: ;
            // Byte 2 minus 1 is kept in r7 and indexes the table at base+21680.
            ctx->SetS32(2, ctx->GetS32(7) + -1);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_22 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_22)
            {
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21680);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_11 = ctx->GetU32(4);
                if (_bsw_11 <= 1722492)
                {
                    switch (_bsw_11)
                    {
                        case 1722452u: goto L_1722452;
                        case 1722468u: goto L_1722468;
                        case 1722476u: goto L_1722476;
                        case 1722484u: goto L_1722484;
                        case 1722492u: goto L_1722492;
                    }
                }
                else if (_bsw_11 <= 1722508)
                {
                    switch (_bsw_11)
                    {
                        case 1722500u: goto L_1722500;
                        case 1722508u: goto L_1722508;
                    }
                }
                else
                {
                    switch (_bsw_11)
                    {
                        case 1722516u: goto L_1722516;
                        case 1722524u: goto L_1722524;
                        case 1722532u: goto L_1722532;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_11, ctx, ram);
                return;
                // r7 already holds code-1, so the indexed read needs only the shift.
                L_1722452: ;
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_109 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_109 != 0)
                {
                    goto L_merge_13;
                }
                L_1722468: ;
                int _bdeq_110 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_110 != 0)
                {
                    goto L_merge_13;
                }
                L_1722476: ;
                int _bdeq_111 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_111 != 0)
                {
                    goto L_merge_13;
                }
                L_1722484: ;
                int _bdeq_112 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_112 != 0)
                {
                    goto L_merge_13;
                }
                L_1722492: ;
                int _bdeq_113 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_113 != 0)
                {
                    goto L_merge_13;
                }
                L_1722500: ;
                int _bdeq_114 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_114 != 0)
                {
                    goto L_merge_13;
                }
                L_1722508: ;
                int _bdeq_115 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_115 != 0)
                {
                    goto L_merge_13;
                }
                L_1722516: ;
                int _bdeq_116 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_116 != 0)
                {
                    goto L_merge_13;
                }
                L_1722524: ;
                int _bdeq_117 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_117 != 0)
                {
                    goto L_merge_13;
                }
                L_1722532: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_118 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_118 != 0)
                {
                    goto L_merge_13;
                }
            }
            // Byte 2 out of range gives r2 = 1.
            ctx->SetS32(2, 1);
            L_merge_13: ;
            int _bdeq_119 = 1;
            // The sum goes to L_merge_16. Values 7 and 5 give 12 for the byte 1 code.
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
            if (_bdeq_119 != 0)
            {
                goto L_merge_16;
            }
            // Handler: the same as the one above, but it subtracts. The first value minus the
            // second: 7 and 5 give 2, and 5 and 7 give -2.
            L_1722556: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_23 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(3) >> 24);
            if (!_bcond_23)
            {
                // The byte 1 table for the subtraction is at base+21760.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21760);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_12 = ctx->GetU32(4);
                if (_bsw_12 <= 1722664)
                {
                    switch (_bsw_12)
                    {
                        case 1722620u: goto L_1722620;
                        case 1722640u: goto L_1722640;
                        case 1722648u: goto L_1722648;
                        case 1722656u: goto L_1722656;
                        case 1722664u: goto L_1722664;
                    }
                }
                else if (_bsw_12 <= 1722680)
                {
                    switch (_bsw_12)
                    {
                        case 1722672u: goto L_1722672;
                        case 1722680u: goto L_1722680;
                    }
                }
                else
                {
                    switch (_bsw_12)
                    {
                        case 1722688u: goto L_1722688;
                        case 1722696u: goto L_1722696;
                        case 1722704u: goto L_1722704;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_12, ctx, ram);
                return;
                // Indexed read into r6.
                L_1722620: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_120 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_120 != 0)
                {
                    goto L_merge_14;
                }
                L_1722640: ;
                int _bdeq_121 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_121 != 0)
                {
                    goto L_merge_14;
                }
                L_1722648: ;
                int _bdeq_122 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_122 != 0)
                {
                    goto L_merge_14;
                }
                L_1722656: ;
                int _bdeq_123 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_123 != 0)
                {
                    goto L_merge_14;
                }
                L_1722664: ;
                int _bdeq_124 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_124 != 0)
                {
                    goto L_merge_14;
                }
                L_1722672: ;
                int _bdeq_125 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_125 != 0)
                {
                    goto L_merge_14;
                }
                L_1722680: ;
                int _bdeq_126 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_126 != 0)
                {
                    goto L_merge_14;
                }
                L_1722688: ;
                int _bdeq_127 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_127 != 0)
                {
                    goto L_merge_14;
                }
                L_1722696: ;
                int _bdeq_128 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_128 != 0)
                {
                    goto L_merge_14;
                }
                L_1722704: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_129 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_129 != 0)
                {
                    goto L_merge_14;
                }
            }
            // Default 1 for the first operand.
            ctx->SetS32(6, 1);
            L_merge_14: ;
            ctx->SetS32(2, ctx->GetS32(7) + -1);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_24 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_24)
            {
                // Byte 2 lookup through base+21840, with code-1 in r7.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21840);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_13 = ctx->GetU32(4);
                if (_bsw_13 <= 1722804)
                {
                    switch (_bsw_13)
                    {
                        case 1722764u: goto L_1722764;
                        case 1722780u: goto L_1722780;
                        case 1722788u: goto L_1722788;
                        case 1722796u: goto L_1722796;
                        case 1722804u: goto L_1722804;
                    }
                }
                else if (_bsw_13 <= 1722820)
                {
                    switch (_bsw_13)
                    {
                        case 1722812u: goto L_1722812;
                        case 1722820u: goto L_1722820;
                    }
                }
                else
                {
                    switch (_bsw_13)
                    {
                        case 1722828u: goto L_1722828;
                        case 1722836u: goto L_1722836;
                        case 1722844u: goto L_1722844;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_13, ctx, ram);
                return;
                // Indexed read into r2 using r7 directly.
                L_1722764: ;
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_130 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_130 != 0)
                {
                    goto L_merge_15;
                }
                L_1722780: ;
                int _bdeq_131 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_131 != 0)
                {
                    goto L_merge_15;
                }
                L_1722788: ;
                int _bdeq_132 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_132 != 0)
                {
                    goto L_merge_15;
                }
                L_1722796: ;
                int _bdeq_133 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_133 != 0)
                {
                    goto L_merge_15;
                }
                L_1722804: ;
                int _bdeq_134 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_134 != 0)
                {
                    goto L_merge_15;
                }
                L_1722812: ;
                int _bdeq_135 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_135 != 0)
                {
                    goto L_merge_15;
                }
                L_1722820: ;
                int _bdeq_136 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_136 != 0)
                {
                    goto L_merge_15;
                }
                L_1722828: ;
                int _bdeq_137 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_137 != 0)
                {
                    goto L_merge_15;
                }
                L_1722836: ;
                int _bdeq_138 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_138 != 0)
                {
                    goto L_merge_15;
                }
                L_1722844: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_139 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_139 != 0)
                {
                    goto L_merge_15;
                }
            }
            // Default 1 for the second operand.
            ctx->SetS32(2, 1);
            L_merge_15: ;
            // First value minus second value, kept in r6 for the shared call.
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
            // Shared tail for handlers that set a field. sub_001A3E88 gets the object in r4, the
            // code in r5 and the value in r6, and then the method finishes.
            L_merge_16: ;
            ctx->SetU64(31, 1722872);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001A3E88(ctx, ram);
            int _bdeq_140 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_140 != 0)
            {
                goto L_exit;
            }
            // Handler: resolves byte 1 into r6 and byte 2 into r2, divides the first by the
            // second, and passes the quotient to sub_001A3E88 with byte 1 as the code.
            L_1722880: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_25 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(3) >> 24);
            if (!_bcond_25)
            {
                // Dividend lookup through base+21920.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 21920);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_14 = ctx->GetU32(4);
                if (_bsw_14 <= 1722988)
                {
                    switch (_bsw_14)
                    {
                        case 1722944u: goto L_1722944;
                        case 1722964u: goto L_1722964;
                        case 1722972u: goto L_1722972;
                        case 1722980u: goto L_1722980;
                        case 1722988u: goto L_1722988;
                    }
                }
                else if (_bsw_14 <= 1723004)
                {
                    switch (_bsw_14)
                    {
                        case 1722996u: goto L_1722996;
                        case 1723004u: goto L_1723004;
                    }
                }
                else
                {
                    switch (_bsw_14)
                    {
                        case 1723012u: goto L_1723012;
                        case 1723020u: goto L_1723020;
                        case 1723028u: goto L_1723028;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_14, ctx, ram);
                return;
                // Array read for the dividend.
                L_1722944: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_141 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_141 != 0)
                {
                    goto L_merge_17;
                }
                L_1722964: ;
                int _bdeq_142 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_142 != 0)
                {
                    goto L_merge_17;
                }
                L_1722972: ;
                int _bdeq_143 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_143 != 0)
                {
                    goto L_merge_17;
                }
                L_1722980: ;
                int _bdeq_144 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_144 != 0)
                {
                    goto L_merge_17;
                }
                L_1722988: ;
                int _bdeq_145 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_145 != 0)
                {
                    goto L_merge_17;
                }
                L_1722996: ;
                int _bdeq_146 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_146 != 0)
                {
                    goto L_merge_17;
                }
                L_1723004: ;
                int _bdeq_147 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_147 != 0)
                {
                    goto L_merge_17;
                }
                L_1723012: ;
                int _bdeq_148 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_148 != 0)
                {
                    goto L_merge_17;
                }
                L_1723020: ;
                int _bdeq_149 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_149 != 0)
                {
                    goto L_merge_17;
                }
                L_1723028: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_150 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_150 != 0)
                {
                    goto L_merge_17;
                }
            }
            // Dividend default 1.
            ctx->SetS32(6, 1);
            L_merge_17: ;
            ctx->SetS32(2, ctx->GetS32(7) + -1);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_26 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_26)
            {
                // Divisor lookup through base+22000, with code-1 in r7.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22000);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_15 = ctx->GetU32(4);
                if (_bsw_15 <= 1723128)
                {
                    switch (_bsw_15)
                    {
                        case 1723088u: goto L_1723088;
                        case 1723104u: goto L_1723104;
                        case 1723112u: goto L_1723112;
                        case 1723120u: goto L_1723120;
                        case 1723128u: goto L_1723128;
                    }
                }
                else if (_bsw_15 <= 1723144)
                {
                    switch (_bsw_15)
                    {
                        case 1723136u: goto L_1723136;
                        case 1723144u: goto L_1723144;
                    }
                }
                else
                {
                    switch (_bsw_15)
                    {
                        case 1723152u: goto L_1723152;
                        case 1723160u: goto L_1723160;
                        case 1723168u: goto L_1723168;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_15, ctx, ram);
                return;
                // Array read for the divisor.
                L_1723088: ;
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_151 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_151 != 0)
                {
                    goto L_merge_18;
                }
                L_1723104: ;
                int _bdeq_152 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_152 != 0)
                {
                    goto L_merge_18;
                }
                L_1723112: ;
                int _bdeq_153 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_153 != 0)
                {
                    goto L_merge_18;
                }
                L_1723120: ;
                int _bdeq_154 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_154 != 0)
                {
                    goto L_merge_18;
                }
                L_1723128: ;
                int _bdeq_155 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_155 != 0)
                {
                    goto L_merge_18;
                }
                L_1723136: ;
                int _bdeq_156 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_156 != 0)
                {
                    goto L_merge_18;
                }
                L_1723144: ;
                int _bdeq_157 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_157 != 0)
                {
                    goto L_merge_18;
                }
                L_1723152: ;
                int _bdeq_158 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_158 != 0)
                {
                    goto L_merge_18;
                }
                L_1723160: ;
                int _bdeq_159 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_159 != 0)
                {
                    goto L_merge_18;
                }
                L_1723168: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_160 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_160 != 0)
                {
                    goto L_merge_18;
                }
            }
            // Divisor default 1, so an out-of-range byte 2 leaves the dividend unchanged.
            ctx->SetS32(2, 1);
            L_merge_18: ;
            // Signed 32-bit division. LO gets the quotient and HI the remainder, and the two cases
            // C# cannot compute are handled first.
            int _bcmp_1 = ctx->GetS32(6);
            int _bcmp_2 = ctx->GetS32(2);
            if (_bcmp_2 == 0)
            {
                // Divisor 0. LO becomes 1 for a negative dividend and -1 otherwise, and HI keeps
                // the dividend, so the value passed on is 1 or -1.
                ctx->LO = (ulong)(_bcmp_1 < 0 ? 1L : -1L);
                ctx->HI = (ulong)_bcmp_1;
            }
            else if (_bcmp_1 == int.MinValue && _bcmp_2 == -1)
            {
                // int.MinValue / -1 would throw OverflowException in C#, so LO gets a fixed 64-bit
                // constant and HI gets 0 instead.
                ctx->LO = 18446744071562067968ul;
                ctx->HI = 0ul;
            }
            else
            {
                // C# truncates toward zero. 7 / -2 gives -3 with remainder 1, and -7 / 2 gives -3
                // with remainder -1.
                ctx->LO = (ulong)(_bcmp_1 / _bcmp_2);
                ctx->HI = (ulong)(_bcmp_1 % _bcmp_2);
            }
            // A zero divisor also raises break code 7 through RuntimeDispatcher.Break. After that
            // call, control goes on to L_merge_21 with the LO chosen above.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            goto L_merge_21;
            // Handler: multiplies the two resolved values and passes the low 32 bits to
            // sub_001A3E88 with byte 1 as the code.
            L_1723204: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_27 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(3) >> 24);
            if (!_bcond_27)
            {
                // First factor through base+22080.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22080);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_16 = ctx->GetU32(4);
                if (_bsw_16 <= 1723312)
                {
                    switch (_bsw_16)
                    {
                        case 1723268u: goto L_1723268;
                        case 1723288u: goto L_1723288;
                        case 1723296u: goto L_1723296;
                        case 1723304u: goto L_1723304;
                        case 1723312u: goto L_1723312;
                    }
                }
                else if (_bsw_16 <= 1723328)
                {
                    switch (_bsw_16)
                    {
                        case 1723320u: goto L_1723320;
                        case 1723328u: goto L_1723328;
                    }
                }
                else
                {
                    switch (_bsw_16)
                    {
                        case 1723336u: goto L_1723336;
                        case 1723344u: goto L_1723344;
                        case 1723352u: goto L_1723352;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_16, ctx, ram);
                return;
                // Array read for the first factor.
                L_1723268: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_161 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_161 != 0)
                {
                    goto L_merge_19;
                }
                L_1723288: ;
                int _bdeq_162 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_162 != 0)
                {
                    goto L_merge_19;
                }
                L_1723296: ;
                int _bdeq_163 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_163 != 0)
                {
                    goto L_merge_19;
                }
                L_1723304: ;
                int _bdeq_164 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_164 != 0)
                {
                    goto L_merge_19;
                }
                L_1723312: ;
                int _bdeq_165 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_165 != 0)
                {
                    goto L_merge_19;
                }
                L_1723320: ;
                int _bdeq_166 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_166 != 0)
                {
                    goto L_merge_19;
                }
                L_1723328: ;
                int _bdeq_167 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_167 != 0)
                {
                    goto L_merge_19;
                }
                L_1723336: ;
                int _bdeq_168 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_168 != 0)
                {
                    goto L_merge_19;
                }
                L_1723344: ;
                int _bdeq_169 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_169 != 0)
                {
                    goto L_merge_19;
                }
                L_1723352: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_170 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_170 != 0)
                {
                    goto L_merge_19;
                }
            }
            // First factor default 1.
            ctx->SetS32(6, 1);
            L_merge_19: ;
            ctx->SetS32(2, ctx->GetS32(7) + -1);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_28 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_28)
            {
                // Second factor through base+22160.
                ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22160);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_17 = ctx->GetU32(4);
                if (_bsw_17 <= 1723452)
                {
                    switch (_bsw_17)
                    {
                        case 1723412u: goto L_1723412;
                        case 1723428u: goto L_1723428;
                        case 1723436u: goto L_1723436;
                        case 1723444u: goto L_1723444;
                        case 1723452u: goto L_1723452;
                    }
                }
                else if (_bsw_17 <= 1723468)
                {
                    switch (_bsw_17)
                    {
                        case 1723460u: goto L_1723460;
                        case 1723468u: goto L_1723468;
                    }
                }
                else
                {
                    switch (_bsw_17)
                    {
                        case 1723476u: goto L_1723476;
                        case 1723484u: goto L_1723484;
                        case 1723492u: goto L_1723492;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_17, ctx, ram);
                return;
                // Array read for the second factor.
                L_1723412: ;
                ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_171 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_171 != 0)
                {
                    goto L_merge_20;
                }
                L_1723428: ;
                int _bdeq_172 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_172 != 0)
                {
                    goto L_merge_20;
                }
                L_1723436: ;
                int _bdeq_173 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_173 != 0)
                {
                    goto L_merge_20;
                }
                L_1723444: ;
                int _bdeq_174 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_174 != 0)
                {
                    goto L_merge_20;
                }
                L_1723452: ;
                int _bdeq_175 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_175 != 0)
                {
                    goto L_merge_20;
                }
                L_1723460: ;
                int _bdeq_176 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_176 != 0)
                {
                    goto L_merge_20;
                }
                L_1723468: ;
                int _bdeq_177 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_177 != 0)
                {
                    goto L_merge_20;
                }
                L_1723476: ;
                int _bdeq_178 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_178 != 0)
                {
                    goto L_merge_20;
                }
                L_1723484: ;
                int _bdeq_179 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_179 != 0)
                {
                    goto L_merge_20;
                }
                L_1723492: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_180 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_180 != 0)
                {
                    goto L_merge_20;
                }
            }
            // Second factor default 1, so an out-of-range byte 2 passes the first value through
            // unchanged.
            ctx->SetS32(2, 1);
            L_merge_20: ;
            // The product is formed in 64 bits. LO gets the low 32 bits, sign-extended, and HI the
            // high 32. 70000 * 70000 = 4900000000 leaves 605032704 in LO and 1 in HI.
            long _bmul_1 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)_bmul_1;
            ctx->HI = (ulong)(int)(_bmul_1 >> 32);
            // The divide and multiply handlers join here, and only LO is passed on.
            L_merge_21: ;
            ctx->SetU64(6, ctx->LO);
            ctx->SetU64(31, 1723524);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001A3E88(ctx, ram);
            int _bdeq_181 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_181 != 0)
            {
                goto L_exit;
            }
            // Handler: picks a value from a low bound up to but not including a high bound. Byte 1
            // is the field code, byte 2 resolves to the low bound and byte 3 to the high bound.
            // The value is low + (sub_00262AF0 result modulo (high - low)).
            L_1723532: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 3)));
            ctx->SetS32(6, ctx->GetS32(2) >> 24);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 24);
            ctx->SetS32(5, ctx->GetS32(6) + -1);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            // The byte 1 code goes into r20, a saved register, so it survives the call to
            // sub_00262AF0.
            ctx->SetS32(20, ctx->GetS32(4) >> 24);
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 17) ? 1L : 0L));
            bool _bcond_29 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(3) >> 24);
            if (!_bcond_29)
            {
                // Low-bound lookup through base+22240.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22240);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_18 = ctx->GetU32(4);
                if (_bsw_18 <= 1723652)
                {
                    switch (_bsw_18)
                    {
                        case 1723608u: goto L_1723608;
                        case 1723628u: goto L_1723628;
                        case 1723636u: goto L_1723636;
                        case 1723644u: goto L_1723644;
                        case 1723652u: goto L_1723652;
                    }
                }
                else if (_bsw_18 <= 1723668)
                {
                    switch (_bsw_18)
                    {
                        case 1723660u: goto L_1723660;
                        case 1723668u: goto L_1723668;
                    }
                }
                else
                {
                    switch (_bsw_18)
                    {
                        case 1723676u: goto L_1723676;
                        case 1723684u: goto L_1723684;
                        case 1723692u: goto L_1723692;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_18, ctx, ram);
                return;
                // Array read for the low bound, into r18.
                L_1723608: ;
                ctx->SetS32(2, ctx->GetS32(6) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_182 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_182 != 0)
                {
                    goto L_merge_22;
                }
                L_1723628: ;
                int _bdeq_183 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_183 != 0)
                {
                    goto L_merge_22;
                }
                L_1723636: ;
                int _bdeq_184 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_184 != 0)
                {
                    goto L_merge_22;
                }
                L_1723644: ;
                int _bdeq_185 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_185 != 0)
                {
                    goto L_merge_22;
                }
                L_1723652: ;
                int _bdeq_186 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_186 != 0)
                {
                    goto L_merge_22;
                }
                L_1723660: ;
                int _bdeq_187 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_187 != 0)
                {
                    goto L_merge_22;
                }
                L_1723668: ;
                int _bdeq_188 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_188 != 0)
                {
                    goto L_merge_22;
                }
                L_1723676: ;
                int _bdeq_189 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_189 != 0)
                {
                    goto L_merge_22;
                }
                L_1723684: ;
                int _bdeq_190 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_190 != 0)
                {
                    goto L_merge_22;
                }
                L_1723692: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_191 = 1;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_191 != 0)
                {
                    goto L_merge_22;
                }
            }
            // Low bound default 1.
            ctx->SetS32(18, 1);
            L_merge_22: ;
            // Byte 3 minus 1, held in r5, indexes the high-bound table at base+22320.
            ctx->SetS32(2, ctx->GetS32(7) + -1);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_30 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_30)
            {
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22320);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_19 = ctx->GetU32(4);
                if (_bsw_19 <= 1723792)
                {
                    switch (_bsw_19)
                    {
                        case 1723752u: goto L_1723752;
                        case 1723768u: goto L_1723768;
                        case 1723776u: goto L_1723776;
                        case 1723784u: goto L_1723784;
                        case 1723792u: goto L_1723792;
                    }
                }
                else if (_bsw_19 <= 1723808)
                {
                    switch (_bsw_19)
                    {
                        case 1723800u: goto L_1723800;
                        case 1723808u: goto L_1723808;
                    }
                }
                else
                {
                    switch (_bsw_19)
                    {
                        case 1723816u: goto L_1723816;
                        case 1723824u: goto L_1723824;
                        case 1723832u: goto L_1723832;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_19, ctx, ram);
                return;
                // Array read for the high bound, into r2.
                L_1723752: ;
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_192 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_192 != 0)
                {
                    goto L_merge_23;
                }
                L_1723768: ;
                int _bdeq_193 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_193 != 0)
                {
                    goto L_merge_23;
                }
                L_1723776: ;
                int _bdeq_194 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_194 != 0)
                {
                    goto L_merge_23;
                }
                L_1723784: ;
                int _bdeq_195 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_195 != 0)
                {
                    goto L_merge_23;
                }
                L_1723792: ;
                int _bdeq_196 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_196 != 0)
                {
                    goto L_merge_23;
                }
                L_1723800: ;
                int _bdeq_197 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_197 != 0)
                {
                    goto L_merge_23;
                }
                L_1723808: ;
                int _bdeq_198 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_198 != 0)
                {
                    goto L_merge_23;
                }
                L_1723816: ;
                int _bdeq_199 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_199 != 0)
                {
                    goto L_merge_23;
                }
                L_1723824: ;
                int _bdeq_200 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_200 != 0)
                {
                    goto L_merge_23;
                }
                L_1723832: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_201 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_201 != 0)
                {
                    goto L_merge_23;
                }
            }
            // High bound default 1.
            ctx->SetS32(2, 1);
            L_merge_23: ;
            // r16 = high - low, with a copy in r19 for the zero check after the division. Low 3
            // and high 10 give a span of 7.
            ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(18));
            bool _bcond_31 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            // A zero span skips the call and yields the low bound.
            if (!_bcond_31)
            {
                ctx->SetU64(31, 1723868);
                sub_00262AF0(ctx, ram);
                // Unsigned 32-bit modulo of the call result by the span. A result of 23 with span
                // 7 leaves 2 in HI, so the value is 3 + 2 = 5. A span that is negative as a signed
                // number is divided as an unsigned one.
                uint _bcmp_3 = ctx->GetU32(2);
                uint _bcmp_4 = ctx->GetU32(16);
                if (_bcmp_4 == 0u)
                {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = (ulong)(int)_bcmp_3;
                }
                else
                {
                    ctx->LO = (ulong)(int)(_bcmp_3 / _bcmp_4);
                    ctx->HI = (ulong)(int)(_bcmp_3 % _bcmp_4);
                }
                // r19 equals the span, which is non-zero on this path.
                if (ctx->GetU64(19) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(3, ctx->HI);
                int _bdeq_202 = 1;
                ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(18));
                if (_bdeq_202 != 0)
                {
                    goto L_merge_24;
                }
            }
            // Zero span: the remainder is taken as 0, so the field gets the low bound.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(18));
            // Calls sub_001A3E88 with the object, the byte 1 code from r20 and the chosen value.
            L_merge_24: ;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1723912);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_001A3E88(ctx, ram);
            int _bdeq_203 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_203 != 0)
            {
                goto L_exit;
            }
            // Handler: copies the pair at +32/+36 back to +24/+28, then finishes.
            L_1723920: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24), ctx->GetU32(2));
            int _bdeq_204 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28), ctx->GetU32(3));
            if (_bdeq_204 != 0)
            {
                goto L_1726252;
            }
            // Handler: the reverse, copying +24/+28 into +32/+36.
            L_1723940: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 32), ctx->GetU32(2));
            int _bdeq_205 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 36), ctx->GetU32(3));
            if (_bdeq_205 != 0)
            {
                goto L_1726252;
            }
            // Handler: passes the address of an entry in the header's array of 12-byte entries as
            // the value for byte 1. The array base is the header word at +32, and its count is at
            // +36.
            L_1723960: ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(8, 12);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32)));
            ctx->SetS32(5, (int)ctx->GetU32(5) << 24);
            ctx->SetS32(6, ctx->GetS32(2) + -1);
            ctx->SetS32(5, ctx->GetS32(5) >> 24);
            // With a positive count the index becomes 0. Otherwise it stays at count - 1, so a
            // count of 0 gives -1.
            ctx->SetU64(2, (ulong)((ctx->GetS64(0) < ctx->GetS64(2)) ? 1L : 0L));
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(0));
            }
            // Entry address = base + index * 12. Only the low 32 bits of the product are kept, and
            // LO/HI are set as a multiply would set them.
            long _bmul_2 = (long)ctx->GetS32(6) * (long)ctx->GetS32(8);
            ctx->LO = (ulong)(int)_bmul_2;
            ctx->HI = (ulong)(int)(_bmul_2 >> 32);
            ctx->SetS32(6, (int)_bmul_2);
            int _bdeq_206 = 1;
            ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(6));
            if (_bdeq_206 != 0)
            {
                goto L_merge_29;
            }
            // Handler: like L_1723960, but the index is the halfword at record offset 2, clamped
            // to 0 through count-1. With count 5, a halfword of 9 gives index 4 and the address
            // base + 48.
            L_1724016: ;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(3, -1);
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetS32(8, 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36)));
            // Signed test: an index that is not above -1 becomes 0.
            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(6)) ? 1L : 0L));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(0));
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetS32(3, ctx->GetS32(2) + -1);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 24);
            // An index that is not below the count becomes count - 1.
            ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1L : 0L));
            ctx->SetS32(5, ctx->GetS32(5) >> 24);
            if (ctx->GetU64(2) == 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(3));
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            long _bmul_3 = (long)ctx->GetS32(6) * (long)ctx->GetS32(8);
            ctx->LO = (ulong)(int)_bmul_3;
            ctx->HI = (ulong)(int)(_bmul_3 >> 32);
            ctx->SetS32(6, (int)_bmul_3);
            int _bdeq_207 = 1;
            ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(6));
            if (_bdeq_207 != 0)
            {
                goto L_merge_29;
            }
            // Handler: resolves byte 2 to get the index, clamps it the same way, and keeps the
            // byte 1 code in r5.
            L_1724088: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(6, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            ctx->SetS32(4, ctx->GetS32(6) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17) ? 1L : 0L));
            bool _bcond_32 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) >> 24);
            if (!_bcond_32)
            {
                // Index lookup through base+22400.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22400);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_20 = ctx->GetU32(4);
                if (_bsw_20 <= 1724196)
                {
                    switch (_bsw_20)
                    {
                        case 1724152u: goto L_1724152;
                        case 1724172u: goto L_1724172;
                        case 1724180u: goto L_1724180;
                        case 1724188u: goto L_1724188;
                        case 1724196u: goto L_1724196;
                    }
                }
                else if (_bsw_20 <= 1724212)
                {
                    switch (_bsw_20)
                    {
                        case 1724204u: goto L_1724204;
                        case 1724212u: goto L_1724212;
                    }
                }
                else
                {
                    switch (_bsw_20)
                    {
                        case 1724220u: goto L_1724220;
                        case 1724228u: goto L_1724228;
                        case 1724236u: goto L_1724236;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_20, ctx, ram);
                return;
                // Array read for the index value.
                L_1724152: ;
                ctx->SetS32(2, ctx->GetS32(6) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_208 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_208 != 0)
                {
                    goto L_merge_25;
                }
                L_1724172: ;
                int _bdeq_209 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_209 != 0)
                {
                    goto L_merge_25;
                }
                L_1724180: ;
                int _bdeq_210 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_210 != 0)
                {
                    goto L_merge_25;
                }
                L_1724188: ;
                int _bdeq_211 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_211 != 0)
                {
                    goto L_merge_25;
                }
                L_1724196: ;
                int _bdeq_212 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_212 != 0)
                {
                    goto L_merge_25;
                }
                L_1724204: ;
                int _bdeq_213 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_213 != 0)
                {
                    goto L_merge_25;
                }
                L_1724212: ;
                int _bdeq_214 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_214 != 0)
                {
                    goto L_merge_25;
                }
                L_1724220: ;
                int _bdeq_215 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_215 != 0)
                {
                    goto L_merge_25;
                }
                L_1724228: ;
                int _bdeq_216 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_216 != 0)
                {
                    goto L_merge_25;
                }
                L_1724236: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_217 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_217 != 0)
                {
                    goto L_merge_25;
                }
            }
            // An out-of-range byte 2 gives index value 1.
            ctx->SetS32(6, 1);
            // Clamp: a value below 0 becomes 0, and a value at or past the count becomes count -
            // 1. With count 4, a value of -3 gives index 0 and a value of 6 gives 3.
            L_merge_25: ;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(2, -1);
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(6)) ? 1L : 0L));
            ctx->SetS32(8, 12);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36)));
            if (ctx->GetU64(2) == 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(0));
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(3, (ulong)((ctx->GetS64(6) < ctx->GetS64(3)) ? 1L : 0L));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(2));
            }
            long _bmul_4 = (long)ctx->GetS32(6) * (long)ctx->GetS32(8);
            ctx->LO = (ulong)(int)_bmul_4;
            ctx->HI = (ulong)(int)(_bmul_4 >> 32);
            ctx->SetS32(6, (int)_bmul_4);
            int _bdeq_218 = 1;
            ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(6));
            if (_bdeq_218 != 0)
            {
                goto L_merge_29;
            }
            // Handler: asks the function whose address is at +56 of the global record for an
            // index. It passes object word +84 in r4, 0 in r5 and the frame slot r29+80 in r6. On
            // a non-zero return, the word left at r29+80 is clamped and turned into a 12-byte
            // entry address as above.
            L_1724308: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(3, 5308416);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1424)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 84)));
            // The byte 1 code goes into r16 so it survives the indirect call.
            ctx->SetS32(16, ctx->GetS32(2) >> 24);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 56)));
            uint _bcld_1 = ctx->GetU32(2);
            ctx->SetU64(31, 1724348);
            ctx->SetS32(6, ctx->GetS32(29) + 80);
            // CallIndirect runs the code at the address read from the global record, and r2 holds
            // its result afterwards.
            RuntimeDispatcher.CallIndirect(_bcld_1, ctx, ram);
            // A zero result goes to L_merge_40, which calls sub_001DBA30 on the object and
            // finishes.
            bool _bcond_33 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, -1);
            if (_bcond_33)
            {
                goto L_merge_40;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            // Loads the index the called function left in the frame slot.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetS32(8, 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(6)) ? 1L : 0L));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32)));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(0));
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(2) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1L : 0L));
            if (ctx->GetU64(2) == 0ul)
            {
                ctx->SetU64(6, ctx->GetU64(3));
            }
            long _bmul_5 = (long)ctx->GetS32(6) * (long)ctx->GetS32(8);
            ctx->LO = (ulong)(int)_bmul_5;
            ctx->HI = (ulong)(int)(_bmul_5 >> 32);
            ctx->SetS32(6, (int)_bmul_5);
            int _bdeq_219 = 1;
            ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(6));
            if (_bdeq_219 != 0)
            {
                goto L_merge_29;
            }
            // Handler: resolves byte 1 and stores the value at object+16. A non-zero value
            // finishes the handler. A zero value also calls sub_001DBA30 on the object.
            L_1724416: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 17) ? 1L : 0L));
            bool _bcond_34 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_34)
            {
                // Lookup through base+22480.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22480);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_21 = ctx->GetU32(4);
                if (_bsw_21 <= 1724512)
                {
                    switch (_bsw_21)
                    {
                        case 1724468u: goto L_1724468;
                        case 1724488u: goto L_1724488;
                        case 1724496u: goto L_1724496;
                        case 1724504u: goto L_1724504;
                        case 1724512u: goto L_1724512;
                    }
                }
                else if (_bsw_21 <= 1724528)
                {
                    switch (_bsw_21)
                    {
                        case 1724520u: goto L_1724520;
                        case 1724528u: goto L_1724528;
                    }
                }
                else
                {
                    switch (_bsw_21)
                    {
                        case 1724536u: goto L_1724536;
                        case 1724544u: goto L_1724544;
                        case 1724552u: goto L_1724552;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_21, ctx, ram);
                return;
                // Array read for the byte 1 value.
                L_1724468: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_220 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_220 != 0)
                {
                    goto L_merge_26;
                }
                L_1724488: ;
                int _bdeq_221 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_221 != 0)
                {
                    goto L_merge_26;
                }
                L_1724496: ;
                int _bdeq_222 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_222 != 0)
                {
                    goto L_merge_26;
                }
                L_1724504: ;
                int _bdeq_223 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_223 != 0)
                {
                    goto L_merge_26;
                }
                L_1724512: ;
                int _bdeq_224 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_224 != 0)
                {
                    goto L_merge_26;
                }
                L_1724520: ;
                int _bdeq_225 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_225 != 0)
                {
                    goto L_merge_26;
                }
                L_1724528: ;
                int _bdeq_226 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_226 != 0)
                {
                    goto L_merge_26;
                }
                L_1724536: ;
                int _bdeq_227 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_227 != 0)
                {
                    goto L_merge_26;
                }
                L_1724544: ;
                int _bdeq_228 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_228 != 0)
                {
                    goto L_merge_26;
                }
                L_1724552: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_229 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_229 != 0)
                {
                    goto L_merge_26;
                }
            }
            // Byte 1 out of range gives 1, which is non-zero and finishes the handler.
            ctx->SetS32(2, 1);
            L_merge_26: ;
            // Both branches store r2, so +16 receives the value whatever it is.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16), ctx->GetU32(0));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16), ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16)));
            bool _bcond_35 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bcond_35)
            {
                goto L_exit;
            }
            goto L_merge_40;
            // Handler: reads object+16 as the address of a list record. Its word +0 is the base of
            // 8-byte items and its word +4 is their count. An item is picked with sub_00262AF0,
            // steering away from the index stored at object+72 when there are 2 or more items. The
            // item's address goes to sub_001A3E88 as the value for byte 1.
            L_1724600: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            bool _bcond_36 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(20, ctx->GetS32(2) >> 24);
            // A zero +16 skips the call, but the handler still clears +64 at L_merge_30 and
            // finishes.
            if (_bcond_36)
            {
                goto L_merge_30;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
            bool _bcond_37 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            // An empty list goes to L_merge_40.
            if (_bcond_37)
            {
                goto L_merge_40;
            }
            ctx->SetU64(31, 1724640);
            // First draw: index = call result modulo count, unsigned.
            sub_00262AF0(ctx, ram);
            uint _bcmp_5 = ctx->GetU32(2);
            uint _bcmp_6 = ctx->GetU32(16);
            if (_bcmp_6 == 0u)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)_bcmp_5;
            }
            else
            {
                ctx->LO = (ulong)(int)(_bcmp_5 / _bcmp_6);
                ctx->HI = (ulong)(int)(_bcmp_5 % _bcmp_6);
            }
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            // With fewer than 2 items there is nothing to steer away from, so the first draw is
            // kept and +72 is left unchanged.
            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 2L) ? 1L : 0L));
            ctx->SetU64(3, ctx->HI);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                // A draw equal to the last index stored at +72 starts the retry loop below.
                bool _bcond_38 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_bcond_38)
                {
                    // Draws up to 4 more times and stops at the first index that differs from +72.
                    // After 4 equal retries the last one is kept. With 2 items and last index 1,
                    // retries drawing 1, 1 and then 0 stop at the third.
                    do
                    {
                        // r19 holds the count, which is non-zero here, so every retry calls
                        // sub_00262AF0.
                        bool _bcond_39 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_bcond_39)
                        {
                            ctx->SetU64(31, 1724696);
                            sub_00262AF0(ctx, ram);
                            uint _bcmp_7 = ctx->GetU32(2);
                            uint _bcmp_8 = ctx->GetU32(16);
                            if (_bcmp_8 == 0u)
                            {
                                ctx->LO = ulong.MaxValue;
                                ctx->HI = (ulong)(int)_bcmp_7;
                            }
                            else
                            {
                                ctx->LO = (ulong)(int)(_bcmp_7 / _bcmp_8);
                                ctx->HI = (ulong)(int)(_bcmp_7 % _bcmp_8);
                            }
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                RuntimeDispatcher.Break(ctx, ram, 7u);
                            }
                            ctx->SetU64(3, ctx->HI);
                            int _bdeq_230 = 1;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                            if (_bdeq_230 != 0)
                            {
                                goto L_merge_27;
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                        L_merge_27: ;
                        bool _bcond_40 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        if (_bcond_40)
                        {
                            break;
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 4L) ? 1L : 0L));
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
                // The chosen index becomes the new value at +72 for the next draw.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16)));
            }
            // Item address = list base + index * 8, with the base read through object+16.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            int _bdeq_231 = 1;
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
            if (_bdeq_231 != 0)
            {
                goto L_merge_29;
            }
            // Handler: picks a 12-byte entry from the header's array with sub_00262AF0, then one
            // 8-byte item from that entry's own list. Items are filtered through sub_0034DB80, and
            // the pick is made among those that pass. If none pass, any item may be picked. The
            // item's address goes to sub_001A3E88 with byte 1 as the code.
            L_1724776: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            // The byte 1 code is parked in the frame at r29+88, since this handler makes many
            // calls and needs the code at the end.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetU32(2));
            // Header count at +36. A zero count goes to L_merge_40.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36)));
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                goto L_merge_40;
            }
            ctx->SetU64(31, 1724816);
            sub_00262AF0(ctx, ram);
            uint _bcmp_9 = ctx->GetU32(2);
            uint _bcmp_10 = ctx->GetU32(19);
            if (_bcmp_10 == 0u)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)_bcmp_9;
            }
            else
            {
                ctx->LO = (ulong)(int)(_bcmp_9 / _bcmp_10);
                ctx->HI = (ulong)(int)(_bcmp_9 % _bcmp_10);
            }
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            // Entry address = header base at +32 + (result modulo count) * 12. r23 keeps this
            // address across the calls below.
            ctx->SetS32(2, 12);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 32)));
            ctx->SetU64(3, ctx->HI);
            long _bmul_6 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)_bmul_6;
            ctx->HI = (ulong)(int)(_bmul_6 >> 32);
            ctx->SetS32(3, (int)_bmul_6);
            ctx->SetS32(23, ctx->GetS32(4) + ctx->GetS32(3));
            // Each entry describes an item list: word +0 is the base of 8-byte items and word +4
            // is their count, kept in r19. An empty list goes to L_merge_40.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4)));
            bool _bcond_41 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (_bcond_41)
            {
                goto L_merge_40;
            }
            // sub_0034D958 receives a word from +504 of a fixed global area and the header word at
            // +8. Its result is kept in r22 for the filter calls. r21 counts the items visited,
            // and r18 counts those that pass.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
            ctx->SetS32(16, ctx->GetS32(2) + 19760);
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 504)));
            ctx->SetU64(31, 1724888);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034D958(ctx, ram);
            // The filter loop runs only for a positive item count, because the test on r19 is
            // signed.
            bool _bcond_42 = ctx->GetS64(19) <= 0L;
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            if (!_bcond_42)
            {
                // r30 keeps the global area address. r20 walks a frame buffer from r29+16, moving
                // 4 bytes for each kept item.
                ctx->SetU64(30, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(20, ctx->GetS32(29) + 16);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                while (true)
                {
                    // Item address = list base + r21 * 8. sub_0034DB80 gets the word at global
                    // area +504, the r22 result and the item's first word.
                    ctx->SetS32(2, (int)ctx->GetU32(21) << 3);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 504)));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetU64(31, 1724936);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_0034DB80(ctx, ram);
                    bool _bcond_43 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                    // A non-zero result keeps the item: its first word is copied into the buffer,
                    // and r18 grows by one. With 5 items of which items 1 and 3 pass, the buffer
                    // ends up holding their first words and r18 is 2.
                    if (!_bcond_43)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                        ctx->SetS32(20, ctx->GetS32(20) + 4);
                    }
                    // r21 was increased before this test, so the loop stops after the last item.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(21) < ctx->GetS64(19)) ? 1L : 0L));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // The list base is read again from the entry before every pass.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                }
            }
            // Some items passed: go to L_merge_31 with r3 = 0 to pick among them.
            bool _bcond_44 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (_bcond_44)
            {
                goto L_merge_31;
            }
            // None passed: pick an index over the whole list instead, using the same steer-away
            // rule on +72 as L_1724600.
            bool _bcond_45 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((ctx->GetS64(19) < 2L) ? 1L : 0L));
            if (!_bcond_45)
            {
                ctx->SetU64(31, 1724996);
                sub_00262AF0(ctx, ram);
                uint _bcmp_11 = ctx->GetU32(2);
                uint _bcmp_12 = ctx->GetU32(19);
                if (_bcmp_12 == 0u)
                {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = (ulong)(int)_bcmp_11;
                }
                else
                {
                    ctx->LO = (ulong)(int)(_bcmp_11 / _bcmp_12);
                    ctx->HI = (ulong)(int)(_bcmp_11 % _bcmp_12);
                }
                if (ctx->GetU64(19) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(3, ctx->HI);
                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < 2L) ? 1L : 0L));
            }
            // Fewer than 2 items: the draw is kept, +72 is left alone, and the list base comes
            // from the entry.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                // A draw equal to the stored index triggers up to 4 more draws.
                bool _bcond_46 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_bcond_46)
                {
                    do
                    {
                        bool _bcond_47 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_bcond_47)
                        {
                            ctx->SetU64(31, 1725056);
                            sub_00262AF0(ctx, ram);
                            uint _bcmp_13 = ctx->GetU32(2);
                            uint _bcmp_14 = ctx->GetU32(19);
                            if (_bcmp_14 == 0u)
                            {
                                ctx->LO = ulong.MaxValue;
                                ctx->HI = (ulong)(int)_bcmp_13;
                            }
                            else
                            {
                                ctx->LO = (ulong)(int)(_bcmp_13 / _bcmp_14);
                                ctx->HI = (ulong)(int)(_bcmp_13 % _bcmp_14);
                            }
                            if (ctx->GetU64(19) == ctx->GetU64(0))
                            {
                                RuntimeDispatcher.Break(ctx, ram, 7u);
                            }
                            ctx->SetU64(3, ctx->HI);
                            int _bdeq_232 = 1;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                            if (_bdeq_232 != 0)
                            {
                                goto L_merge_28;
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                        L_merge_28: ;
                        bool _bcond_48 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        if (_bcond_48)
                        {
                            break;
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 4L) ? 1L : 0L));
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
                // The index chosen is stored for the next call.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            // Item address = base + index * 8. The byte 1 code comes back from r29+88.
            ctx->SetS32(6, (int)ctx->GetU32(3) << 3);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
            // Shared tail for handlers that pass an entry or item address: sub_001A3E88(object,
            // code, address).
            L_merge_29: ;
            ctx->SetU64(31, 1725136);
            sub_001A3E88(ctx, ram);
            // Every path through here clears the word at object+64 and then finishes.
            L_merge_30: ;
            int _bdeq_233 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 64), ctx->GetU32(0));
            if (_bdeq_233 != 0)
            {
                goto L_1726252;
            }
            // Entered with r18 > 0 kept words in the buffer at r29+16 and r3 = 0. With exactly one
            // kept word the index stays 0, and no draw is made.
            L_merge_31: ;
            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < 2L) ? 1L : 0L));
            bool _bcond_49 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            if (!_bcond_49)
            {
                // With 2 or more kept words, draws an index modulo r18 until it differs from the
                // one at +72, and gives up after 100 tries. r20 counts the tries. On the give-up
                // path r2 already holds index * 4 for L_merge_33.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                bool _bcond_50;
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(20) < 100ul) ? 1L : 0L));
                    bool _bcond_51 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                    if (_bcond_51)
                    {
                        goto L_merge_33;
                    }
                    bool _bcond_52 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_bcond_52)
                    {
                        ctx->SetU64(31, 1725188);
                        sub_00262AF0(ctx, ram);
                        uint _bcmp_15 = ctx->GetU32(2);
                        uint _bcmp_16 = ctx->GetU32(18);
                        if (_bcmp_16 == 0u)
                        {
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = (ulong)(int)_bcmp_15;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(_bcmp_15 / _bcmp_16);
                            ctx->HI = (ulong)(int)(_bcmp_15 % _bcmp_16);
                        }
                        if (ctx->GetU64(18) == ctx->GetU64(0))
                        {
                            RuntimeDispatcher.Break(ctx, ram, 7u);
                        }
                        ctx->SetU64(3, ctx->HI);
                        int _bdeq_234 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                        if (_bdeq_234 != 0)
                        {
                            goto L_merge_32;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72)));
                    L_merge_32: ;
                    // Loops while the draw equals the stored index, so at least one draw is always
                    // made here.
                    _bcond_50 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                } while (_bcond_50);
            }
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            // Stores the chosen buffer index at +72 and loads the kept word at r29+16 + index * 4.
            L_merge_33: ;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72), ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // Searches the item list from the start for the first item whose first word equals the
            // kept word. If none match within the count, control goes to L_merge_30 without
            // calling sub_001A3E88. When a match is found, r6 holds that item's address.
            bool _bcond_53;
            do
            {
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(19)) ? 1L : 0L));
                bool _bcond_54 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(5) << 3);
                if (_bcond_54)
                {
                    goto L_merge_30;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                _bcond_53 = !(ctx->GetU64(4) == ctx->GetU64(7));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (_bcond_53);
            // Calls sub_001A3E88 with the byte 1 code from the frame, then clears +64 and
            // finishes.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88)));
            ctx->SetU64(31, 1725292);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001A3E88(ctx, ram);
            int _bdeq_235 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 64), ctx->GetU32(0));
            if (_bdeq_235 != 0)
            {
                goto L_1726252;
            }
            // Handler: resolves byte 1 into a number n below 1025 and uses word slot n+10 of the
            // global record, at byte offset (n+10)*4+92. If the slot holds a value other than this
            // object's word +0, that value's object may be reset and this object's pair rewound.
            // In every case the slot then receives this object's word +0.
            L_1725300: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 17) ? 1L : 0L));
            bool _bcond_55 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_55)
            {
                // Lookup through base+22560.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22560);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_22 = ctx->GetU32(4);
                if (_bsw_22 <= 1725396)
                {
                    switch (_bsw_22)
                    {
                        case 1725352u: goto L_1725352;
                        case 1725372u: goto L_1725372;
                        case 1725380u: goto L_1725380;
                        case 1725388u: goto L_1725388;
                        case 1725396u: goto L_1725396;
                    }
                }
                else if (_bsw_22 <= 1725412)
                {
                    switch (_bsw_22)
                    {
                        case 1725404u: goto L_1725404;
                        case 1725412u: goto L_1725412;
                    }
                }
                else
                {
                    switch (_bsw_22)
                    {
                        case 1725420u: goto L_1725420;
                        case 1725428u: goto L_1725428;
                        case 1725436u: goto L_1725436;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_22, ctx, ram);
                return;
                // Array read for the slot number, into r4.
                L_1725352: ;
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_236 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_236 != 0)
                {
                    goto L_merge_34;
                }
                L_1725372: ;
                int _bdeq_237 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_237 != 0)
                {
                    goto L_merge_34;
                }
                L_1725380: ;
                int _bdeq_238 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_238 != 0)
                {
                    goto L_merge_34;
                }
                L_1725388: ;
                int _bdeq_239 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_239 != 0)
                {
                    goto L_merge_34;
                }
                L_1725396: ;
                int _bdeq_240 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_240 != 0)
                {
                    goto L_merge_34;
                }
                L_1725404: ;
                int _bdeq_241 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_241 != 0)
                {
                    goto L_merge_34;
                }
                L_1725412: ;
                int _bdeq_242 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_242 != 0)
                {
                    goto L_merge_34;
                }
                L_1725420: ;
                int _bdeq_243 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_243 != 0)
                {
                    goto L_merge_34;
                }
                L_1725428: ;
                int _bdeq_244 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_244 != 0)
                {
                    goto L_merge_34;
                }
                L_1725436: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_245 = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_245 != 0)
                {
                    goto L_merge_34;
                }
            }
            // Byte 1 out of range gives slot number 1.
            ctx->SetS32(4, 1);
            L_merge_34: ;
            // Values of 1025 or more go to L_merge_40. The test is signed, so negative values pass
            // it.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 1025L) ? 1L : 0L));
            bool _bcond_56 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 5308416);
            if (_bcond_56)
            {
                goto L_merge_40;
            }
            // Slot index = value + 10, kept in r19 for the store at the end. Value 5 reads the
            // word at global + 15*4 + 92, that is global + 152.
            ctx->SetS32(2, ctx->GetS32(4) + 10);
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1424)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 92)));
            bool _bcond_57 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
            // A zero slot, or a slot equal to this object's word +0, skips straight to the store.
            if (!_bcond_57)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                bool _bcond_58 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                if (!_bcond_58)
                {
                    // sub_001DC428 gets word +88 of the global record and the slot value. A zero
                    // result skips to the store.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 88)));
                    ctx->SetU64(31, 1725524);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001DC428(ctx, ram);
                    bool _bcond_59 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                    if (!_bcond_59)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1725548);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 88)));
                        // sub_001A60F0(global record +88 word, slot value, 1) returns an address
                        // that r16 keeps from here on. The steps below act on that second object.
                        sub_001A60F0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // If the second object's word +116 is 0, it is reset below. Otherwise its
                        // word +128 is tested.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 116)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 128)));
                        }
                        else
                        {
                            // Reset: clears +48 of the second object and calls sub_001DBD08 on it.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48), ctx->GetU32(0));
                            ctx->SetU64(31, 1725576);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DBD08(ctx, ram);
                            ctx->SetS32(3, 4849664);
                            ctx->SetS32(5, 5767168);
                            // Reads a fixed global word and the record at that word's word +0.
                            // From the record it takes a signed 16-bit adjustment at +40 and a
                            // code address at +44. r4 = global word + adjustment, r5 = a fixed
                            // constant, and the code address is called.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1656)));
                            ctx->SetS32(5, ctx->GetS32(5) + -19736);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44)));
                            uint _bcld_2 = ctx->GetU32(3);
                            ctx->SetU64(31, 1725612);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_bcld_2, ctx, ram);
                            // Copies FPU register 0 to register 12, so the value left by the
                            // indirect call becomes an argument of sub_001DBC18, which also gets
                            // the second object and 0.
                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 1725628);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001DBC18(ctx, ram);
                            // Sets the second object's +20 and +28 to 0 and its +24 to word +44 of
                            // the record at its word +0. Then sub_001A3768 and sub_001A3820 are
                            // called with the global record and the second object, the latter also
                            // with 0.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(0));
                            ctx->SetU64(31, 1725660);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24), ctx->GetU32(2));
                            sub_001A3768(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 1725676);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001A3820(ctx, ram);
                            // sub_0047C480 gets the second object's address +84, 0 and 32.
                            ctx->SetS32(4, ctx->GetS32(16) + 84);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 1725692);
                            ctx->SetS32(6, 32);
                            sub_0047C480(ctx, ram);
                            // Clears the five words +128 to +144 of the second object. The jump
                            // then skips to the slot store without changing this object's pair.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 128), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 136), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140), ctx->GetU32(0));
                            int _bdeq_246 = 1;
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144), ctx->GetU32(0));
                            if (_bdeq_246 != 0)
                            {
                                goto L_merge_37;
                            }
                        }
                        // r2 holds word +128 of the second object. r2 is then set to 9 for the
                        // compare below, after the test was taken.
                        bool _bcond_60 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 9);
                        if (!_bcond_60)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 136)));
                            // When +128 is non-zero and +136 equals 9, the second object is left
                            // as it is, and only this object's pair is rewound at L_merge_35.
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                                goto L_merge_35;
                            }
                        }
                        // Otherwise sub_001A3E88 sets the second object's codes 16, 14 and 12 to
                        // 200, 9 and 1, in that order. Then this object's +24/+28 take back the
                        // +40/+44 values saved on entry.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 16);
                        ctx->SetU64(31, 1725752);
                        ctx->SetS32(6, 200);
                        sub_001A3E88(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 14);
                        ctx->SetU64(31, 1725768);
                        ctx->SetS32(6, 9);
                        sub_001A3E88(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 12);
                        ctx->SetU64(31, 1725784);
                        ctx->SetS32(6, 1);
                        sub_001A3E88(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24), ctx->GetU32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                        int _bdeq_247 = 1;
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28), ctx->GetU32(2));
                        if (_bdeq_247 != 0)
                        {
                            goto L_merge_36;
                        }
                        // Rewind only: +24/+28 again take the saved +40/+44, with the +40 word
                        // already in r2.
                        L_merge_35: ;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 24), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 28), ctx->GetU32(4));
                        // Both rewind paths also set this object's +20 to word +20 of the global
                        // record plus 2.
                        L_merge_36: ;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20)));
                        ctx->SetS32(2, ctx->GetS32(2) + 2);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20), ctx->GetU32(2));
                    }
                    // Every path joins here and reloads the global record address into r2.
                    L_merge_37: ;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1424)));
                }
            }
            // Stores this object's word +0 into slot value+10 of the global record. A later run of
            // this handler on the same slot compares against it.
            ctx->SetS32(3, (int)ctx->GetU32(19) << 2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            int _bdeq_248 = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 92), ctx->GetU32(4));
            if (_bdeq_248 != 0)
            {
                goto L_1726252;
            }
            // Handler: resolves byte 2 and byte 3 and passes them in r4 and r5 to the function at
            // +56 of the global record, with r29+84 as the output slot. On a non-zero return, the
            // word left there becomes the value for the byte 1 code through sub_001A3E88. On zero,
            // sub_001DBA30 runs on the object instead.
            L_1725860: ;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 2)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 1)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 3)));
            ctx->SetS32(6, ctx->GetS32(2) >> 24);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 24);
            ctx->SetS32(5, ctx->GetS32(6) + -1);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
            // The byte 1 code goes into r16 so it survives the calls.
            ctx->SetS32(16, ctx->GetS32(4) >> 24);
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 17) ? 1L : 0L));
            bool _bcond_61 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(3) >> 24);
            if (!_bcond_61)
            {
                // First argument lookup through base+22640.
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22640);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_23 = ctx->GetU32(4);
                if (_bsw_23 <= 1725980)
                {
                    switch (_bsw_23)
                    {
                        case 1725936u: goto L_1725936;
                        case 1725956u: goto L_1725956;
                        case 1725964u: goto L_1725964;
                        case 1725972u: goto L_1725972;
                        case 1725980u: goto L_1725980;
                    }
                }
                else if (_bsw_23 <= 1725996)
                {
                    switch (_bsw_23)
                    {
                        case 1725988u: goto L_1725988;
                        case 1725996u: goto L_1725996;
                    }
                }
                else
                {
                    switch (_bsw_23)
                    {
                        case 1726004u: goto L_1726004;
                        case 1726012u: goto L_1726012;
                        case 1726020u: goto L_1726020;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_23, ctx, ram);
                return;
                // Array read for the first argument, into r6.
                L_1725936: ;
                ctx->SetS32(2, ctx->GetS32(6) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_249 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_249 != 0)
                {
                    goto L_merge_38;
                }
                L_1725956: ;
                int _bdeq_250 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_250 != 0)
                {
                    goto L_merge_38;
                }
                L_1725964: ;
                int _bdeq_251 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_251 != 0)
                {
                    goto L_merge_38;
                }
                L_1725972: ;
                int _bdeq_252 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_252 != 0)
                {
                    goto L_merge_38;
                }
                L_1725980: ;
                int _bdeq_253 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_253 != 0)
                {
                    goto L_merge_38;
                }
                L_1725988: ;
                int _bdeq_254 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_254 != 0)
                {
                    goto L_merge_38;
                }
                L_1725996: ;
                int _bdeq_255 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_255 != 0)
                {
                    goto L_merge_38;
                }
                L_1726004: ;
                int _bdeq_256 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_256 != 0)
                {
                    goto L_merge_38;
                }
                L_1726012: ;
                int _bdeq_257 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_257 != 0)
                {
                    goto L_merge_38;
                }
                L_1726020: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_258 = 1;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_258 != 0)
                {
                    goto L_merge_38;
                }
            }
            // Byte 2 out of range gives 1.
            ctx->SetS32(6, 1);
            L_merge_38: ;
            ctx->SetS32(2, ctx->GetS32(7) + -1);
            // Byte 3 minus 1, held in r5, indexes the table at base+22720.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 17) ? 1L : 0L));
            bool _bcond_62 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!_bcond_62)
            {
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 22720);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint _bsw_24 = ctx->GetU32(4);
                if (_bsw_24 <= 1726120)
                {
                    switch (_bsw_24)
                    {
                        case 1726080u: goto L_1726080;
                        case 1726096u: goto L_1726096;
                        case 1726104u: goto L_1726104;
                        case 1726112u: goto L_1726112;
                        case 1726120u: goto L_1726120;
                    }
                }
                else if (_bsw_24 <= 1726136)
                {
                    switch (_bsw_24)
                    {
                        case 1726128u: goto L_1726128;
                        case 1726136u: goto L_1726136;
                    }
                }
                else
                {
                    switch (_bsw_24)
                    {
                        case 1726144u: goto L_1726144;
                        case 1726152u: goto L_1726152;
                        case 1726160u: goto L_1726160;
                    }
                }
                RuntimeDispatcher.JumpIndirect(_bsw_24, ctx, ram);
                return;
                // Array read for the second argument, into r5.
                L_1726080: ;
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                int _bdeq_259 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                if (_bdeq_259 != 0)
                {
                    goto L_merge_39;
                }
                L_1726096: ;
                int _bdeq_260 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 116)));
                if (_bdeq_260 != 0)
                {
                    goto L_merge_39;
                }
                L_1726104: ;
                int _bdeq_261 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 120)));
                if (_bdeq_261 != 0)
                {
                    goto L_merge_39;
                }
                L_1726112: ;
                int _bdeq_262 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                if (_bdeq_262 != 0)
                {
                    goto L_merge_39;
                }
                L_1726120: ;
                int _bdeq_263 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 128)));
                if (_bdeq_263 != 0)
                {
                    goto L_merge_39;
                }
                L_1726128: ;
                int _bdeq_264 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 132)));
                if (_bdeq_264 != 0)
                {
                    goto L_merge_39;
                }
                L_1726136: ;
                int _bdeq_265 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 136)));
                if (_bdeq_265 != 0)
                {
                    goto L_merge_39;
                }
                L_1726144: ;
                int _bdeq_266 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
                if (_bdeq_266 != 0)
                {
                    goto L_merge_39;
                }
                L_1726152: ;
                int _bdeq_267 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 144)));
                if (_bdeq_267 != 0)
                {
                    goto L_merge_39;
                }
                L_1726160: ;
                ctx->SetS32(2, 4784128);
                int _bdeq_268 = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8944)));
                if (_bdeq_268 != 0)
                {
                    goto L_merge_39;
                }
            }
            // Byte 3 out of range gives 1.
            ctx->SetS32(5, 1);
            L_merge_39: ;
            ctx->SetS32(2, 5308416);
            // r4 takes the first value, and r5 already holds the second.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1424)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 56)));
            uint _bcld_3 = ctx->GetU32(2);
            ctx->SetU64(31, 1726200);
            ctx->SetS32(6, ctx->GetS32(29) + 84);
            RuntimeDispatcher.CallIndirect(_bcld_3, ctx, ram);
            // The output word is loaded into r6 whichever way the test goes, but only the non-zero
            // path uses it.
            bool _bcond_63 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84)));
            if (_bcond_63)
            {
                goto L_merge_41;
            }
            // Failure tail shared by many handlers: sub_001DBA30 runs on the object, r16 is
            // reloaded, and control goes to the common exit.
            L_merge_40: ;
            ctx->SetU64(31, 1726216);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DBA30(ctx, ram);
            int _bdeq_269 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_269 != 0)
            {
                goto L_exit;
            }
            // Reached only from the handler above, with the output in r6 and the code in r16.
            L_merge_41: ;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1726236);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001A3E88(ctx, ram);
            int _bdeq_270 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            if (_bdeq_270 != 0)
            {
                goto L_exit;
            }
        }
        // Reached when byte 0 was out of range. It calls sub_001DBA30 on the object and falls into
        // the exit.
        L_1726244: ;
        ctx->SetU64(31, 1726252);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DBA30(ctx, ram);
        // Reloads r16. Many handlers jump straight here when they finish.
        L_1726252: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
        // Common exit. r2 is set to 1 on every path that reaches it.
        L_exit: ;
        ctx->SetS32(2, 1);
        // Restores r17 to r23 and r30 from the offsets used on entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        // r31 is reloaded before the frame is freed.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96)));
        // Frees the 256 bytes taken on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Hands the restored return address to RuntimeDispatcher.OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

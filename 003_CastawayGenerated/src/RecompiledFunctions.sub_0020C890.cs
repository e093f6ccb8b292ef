/*
 * Runs one routine over an emulated register file and memory. It reserves a 448-byte frame below
 * register 29 and saves registers 16 to 23, 30 and 31 there. It then drives a fixed chain of
 * calls: it sets up data on its frame, may poll until the word at frame offset 276 turns nonzero,
 * then runs up to three stages. Each stage ends in a table-driven indirect call whose result must
 * equal a value loaded for that stage. If all three stages pass, a loop over a count read from
 * memory runs and register 2 ends as 0; any failure takes a cleanup path and register 2 ends as
 * -1.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes two inputs in registers 4 and 5, copied into registers 19 and 17 before any call.
        /// Register 19 is read as a base address throughout, at offsets 16, 20 and 332.
        /// </summary>
        public static unsafe void sub_0020C890(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the method returns before the stack
            // pointer or any register is touched, so there is no frame to unwind.
            if (RuntimeDispatcher.CheckEntry(2148496, ctx, ram)) return;
            // 0x0020C890
            ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + -448))));
            ctx->SetS32(6, 260);
            // Each saved vector register gets a 16-byte slot between frame offsets 304 and 432,
            // written in interleaved order. The epilogue reads the same offsets back, so a change
            // on one side must be mirrored on the other.
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 416))), ctx->GetVec(17));
            
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 384))), ctx->GetVec(19));
            // Adding register 0, which reads as zero, copies a value. The inputs move into
            // registers 17 and 19, which this method keeps reading after later calls, before
            // registers 4 and 5 are reused as arguments.
            ctx->SetU64(17, unchecked((ulong)((ctx->GetU64(5) + ctx->GetU64(0)))));
            ctx->SetU64(19, unchecked((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 432))), ctx->GetVec(16));
            
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 400))), ctx->GetVec(18));
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 368))), ctx->GetVec(20));
            // First call's arguments: register 4 is the frame base, register 5 is the base with
            // bit 3 set (base plus 8 when that bit of the base is clear), and register 6 is 260.
            ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(29) | 8))));
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 352))), ctx->GetVec(21));
            // Register 21 keeps this constant unadjusted while register 16 is raised by 4528. The
            // poll loop and both exit paths rebuild the same address as register 21 plus 4528.
            ctx->SetS32(16, 5439488);
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 336))), ctx->GetVec(22));
            ctx->SetU64(21, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
            
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 320))), ctx->GetVec(23));
            // Register 23 keeps a copy of this constant, so the poll loop can rebuild the same
            // fourth argument, register 23 minus 25152.
            ctx->SetS32(18, 4980736);
            Ps2Memory.Write128(ctx, ram, (uint)(((ctx->GetU32(29) + 304))), ctx->GetVec(30));
            ctx->SetS32(16, unchecked((int)((ctx->GetS32(16) + 4528))));
            // Register 31 is saved as 64 bits at offset 288, not in a 16-byte slot. It is then
            // replaced before each call, and the saved value is what OnReturn receives at the end.
            Ps2Memory.Write64(ctx, ram, (uint)(((ctx->GetU32(29) + 288))), ctx->GetU64(31));
            ctx->SetU64(31, 2148584);
            ctx->SetU64(23, unchecked((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
            sub_00262B80(ctx, ram);
            
            // Registers 22 and 30 are set once and then used only as bases: register 22 for the
            // word at offset -22872, register 30 for the word at offset -31116.
            ctx->SetS32(22, 5308416);
            // Second call gets the input first held in register 4 as its first argument, the input
            // from register 5 as its second, and the frame base as its third.
            ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2148608);
            
            ctx->SetS32(30, 5963776);
            sub_00252DE0(ctx, ram);
            // Register 20 keeps the address sp+276. The word there is reread after the wait calls
            // and passed in register 5 to each indirect call.
            ctx->SetS32(17, unchecked((int)((ctx->GetS32(29) + 276))));
            ctx->SetU64(31, 2148620);
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
            
            sub_00262CD8(ctx, ram);
            ctx->SetU64(20, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
            
            ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            // Wait call arguments: register 4 is the first constant plus 4528, register 5 is
            // sp+276, register 6 is the previous call's result, register 7 is the second constant
            // minus 25152, registers 8 and 9 are each 0x80000000, and register 10 is 0.
            ctx->SetS32(7, unchecked((int)((ctx->GetS32(18) + -25152))));
            ctx->SetS32(8, unchecked(unchecked((int)0x80000000)));
            ctx->SetS32(9, unchecked(unchecked((int)0x80000000)));
            ctx->SetU64(31, 2148656);
            
            ctx->SetU64(10, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
            sub_003C6858(ctx, ram);
            
            // A nonzero word at sp+276 skips the whole polling block. The word at register 22
            // minus 22872 is loaded into register 4 first, so both paths reach the later call with
            // it there.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(29) + 276)))));
            bool bc = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(22) + -22872)))));
            if (!bc)
            {
                // Register 16 holds sp+272, the address passed to the three calls around the loop,
                // because register 4 is reused in between.
                ctx->SetS32(4, unchecked((int)((ctx->GetS32(29) + 272))));
                ctx->SetU64(31, 2148680);
                ctx->SetU64(16, unchecked((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
                
                sub_003E20B0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(29) + 276)))));
                // The second check lets the loop be skipped when the word at sp+276 has become
                // nonzero by this point.
                bool bd = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                if (!bd)
                {
                    // Register 5 is set to 10 on entry and again before each repeat, since the
                    // calls inside reuse it. The loop has no iteration limit and exits only when
                    // the word at sp+276 reads nonzero.
                    ctx->SetS32(5, 10);
                        do
                        {
                    ctx->SetU64(31, 2148704);
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                    
                    sub_003E20E0(ctx, ram);
                    ctx->SetU64(31, 2148712);
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
                    
                    sub_00262CD8(ctx, ram);
                    ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
                    ctx->SetS32(4, unchecked((int)((ctx->GetS32(21) + 4528))));
                    ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(20) + ctx->GetU64(0)))));
                    
                    ctx->SetS32(7, unchecked((int)((ctx->GetS32(23) + -25152))));
                    ctx->SetS32(8, unchecked(unchecked((int)0x80000000)));
                    ctx->SetS32(9, unchecked(unchecked((int)0x80000000)));
                    ctx->SetU64(31, 2148744);
                    
                    ctx->SetU64(10, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                    sub_003C6858(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(29) + 276)))));
                    if (!((ctx->GetU64(3) == ctx->GetU64(0)))) break;
                    ctx->SetS32(5, 10);
                        } while (true);
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                }
                // Both the skipped-loop path and the loop exit end with a call on sp+272 and 2.
                // The word at register 22 minus 22872 is then reloaded, because the calls above
                // reused register 4.
                ctx->SetU64(31, 2148768);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(22) + -22872)))));
            }
            
            ctx->SetU64(31, 2148780);
            // Register 18 now points at input plus 20. It is the first argument of the call after
            // next, and again of a cleanup call on failure.
            ctx->SetS32(18, unchecked((int)((ctx->GetS32(19) + 20))));
            sub_0032B698(ctx, ram);
            ctx->SetU64(31, 2148788);
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
            
            sub_00262CD8(ctx, ram);
            ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
            ctx->SetU64(31, 2148800);
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
            
            sub_00262CE8(ctx, ram);
            // The word at input plus 16 is set to 1 before the first stage. Register 5 is 0 for
            // the next call; the second and third stages make the same call with 1 and 2.
            ctx->SetS32(2, 1);
            ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
            Ps2Memory.Write32(ctx, ram, (uint)(((ctx->GetU32(19) + 16))), ctx->GetU32(2));
            
            ctx->SetU64(31, 2148820);
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
            sub_002087A0(ctx, ram);
            // Stage one follows a pointer chain: the word at input plus 332, then the word 4 bytes
            // into that, then offset 60 from there gives register 16. That value is passed to the
            // next call and later compared with the indirect call's result.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(19) + 332)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(2) + 4)))));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 60)))));
            
            ctx->SetU64(31, 2148840);
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
            // The call's result is kept in register 17 and passed in register 6 to the indirect
            // call. When nonzero it also goes to sub_003C0540 after the follow-up call.
            sub_003C0418(ctx, ram);
            ctx->SetU64(17, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
            // The indirect target comes from a table. Register 11 is the word at register 30 minus
            // 31116, and register 3 is the word it points to. The signed halfword at register 3
            // plus 112 is added to register 11 to form register 4; for example, -8 gives register
            // 11 minus 8. The word at register 3 plus 116 is the target.
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(30) + -31116)))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(19) + 332)))));
            
            ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(11)))))
            );
            ctx->SetU64(8, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(2) + 4)))));
            ctx->SetS32(9, 1);
            
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((ctx->GetU32(3) + 112)))));
            ctx->SetU64(10, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
            // Register 7 comes from the same structure as register 16, four bytes earlier (offset
            // 56 against 60). Stage two uses 80 and 84 and stage three uses 104 and 108, each 24
            // bytes further on.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(5) + 56)))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 116)))));
            
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(11) + ctx->GetS32(4)))));
            uint _s0020CAB4 = ctx->GetU32(2);
            ctx->SetU64(31, 2148900);
            
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(29) + 276)))));
            RuntimeDispatcher.CallIndirect(_s0020CAB4, ctx, ram);
            bool cd = false;
            // A stage passes only if register 2 returns exactly register 16's value. cd starts
            // false and is set only in the third stage, so any other outcome ends on the failure
            // path.
            bool bv = !((ctx->GetU64(2) == ctx->GetU64(16)));
            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
            if (!bv)
            {
                ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                ctx->SetU64(31, 2148920);
                ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                sub_00209438(ctx, ram);
                bool bw = ((ctx->GetU64(17) == ctx->GetU64(0)));
                ctx->SetU64(16, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
                if (!bw)
                {
                    ctx->SetU64(31, 2148936);
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                    sub_003C0540(ctx, ram);
                }
                ctx->SetS32(2, 1);
                // The next stage runs only if the follow-up call returned 1 in register 16.
                bool bx = !((ctx->GetU64(16) == ctx->GetU64(2)));
                ctx->SetS32(5, 1);
                if (!bx)
                {
                    ctx->SetU64(31, 2148956);
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
                    
                    sub_002087A0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(19) + 332)))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(2) + 4)))));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 84)))));
                    
                    ctx->SetU64(31, 2148976);
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                    sub_003C0418(ctx, ram);
                    ctx->SetU64(17, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(30) + -31116)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(19) + 332)))));
                    
                    ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(11)))))
                    );
                    ctx->SetU64(8, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(2) + 4)))));
                    ctx->SetS32(9, 1);
                    
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((ctx->GetU32(3) + 112)))));
                    ctx->SetU64(10, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(5) + 80)))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 116)))));
                    
                    ctx->SetS32(4, unchecked((int)((ctx->GetS32(11) + ctx->GetS32(4)))));
                    uint _s0020CB68 = ctx->GetU32(2);
                    ctx->SetU64(31, 2149036);
                    
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(29) + 276)))));
                    RuntimeDispatcher.CallIndirect(_s0020CB68, ctx, ram);
                    bool by = !((ctx->GetU64(2) == ctx->GetU64(16)));
                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
                    if (!by)
                    {
                        ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                        ctx->SetU64(31, 2149056);
                        ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                        sub_002098B8(ctx, ram);
                        bool bz = ((ctx->GetU64(17) == ctx->GetU64(0)));
                        ctx->SetU64(16, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
                        if (!bz)
                        {
                            ctx->SetU64(31, 2149072);
                            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                            sub_003C0540(ctx, ram);
                        }
                        // Register 23 is no longer needed for polling and now holds 1. The third
                        // stage compares against it because register 2 is overwritten by the calls
                        // in between.
                        ctx->SetS32(23, 1);
                        bool ca = !((ctx->GetU64(16) == ctx->GetU64(23)));
                        ctx->SetS32(5, 2);
                        if (!ca)
                        {
                            ctx->SetU64(31, 2149092);
                            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
                            
                            sub_002087A0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(19) + 332)))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(2) + 4)))));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 108)))));
                            
                            ctx->SetU64(31, 2149112);
                            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                            sub_003C0418(ctx, ram);
                            ctx->SetU64(17, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(30) + -31116)))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(19) + 332)))));
                            
                            ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(11)))))
                            );
                            ctx->SetU64(8, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(2) + 4)))));
                            ctx->SetS32(9, 1);
                            
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((ctx->GetU32(3) + 112)))));
                            ctx->SetU64(10, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(5) + 104)))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 116)))));
                            
                            ctx->SetS32(4, unchecked((int)((ctx->GetS32(11) + ctx->GetS32(4)))));
                            uint _s0020CC0C = ctx->GetU32(2);
                            ctx->SetU64(31, 2149172);
                            
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(29) + 276)))));
                            RuntimeDispatcher.CallIndirect(_s0020CC0C, ctx, ram);
                            bool cb = !((ctx->GetU64(2) == ctx->GetU64(16)));
                            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
                            if (!cb)
                            {
                                ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                                ctx->SetU64(31, 2149192);
                                ctx->SetU64(6, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                                sub_00209B08(ctx, ram);
                                bool cc = ((ctx->GetU64(17) == ctx->GetU64(0)));
                                ctx->SetU64(16, unchecked((ulong)((ctx->GetU64(2) + ctx->GetU64(0)))));
                                if (!cc)
                                {
                                    ctx->SetU64(31, 2149208);
                                    ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
                                    sub_003C0540(ctx, ram);
                                }
                                // cd becomes true only when the third follow-up call returned 1.
                                // Register 3 is loaded as the base whose offset 10172 the success
                                // branch reads as a count.
                                cd = (ctx->GetU64(16) == ctx->GetU64(23));
                                ctx->SetS32(3, 4784128);
                            }
                        }
                    }
                }
            }
            
            // Failure path: three calls, with the word at register 22 minus 22872, with input plus
            // 20, and with the first constant plus 4528 and sp+276. Register 2 is then set to -1.
            if (!cd)
            {
                ctx->SetU64(31, 2149224);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(22) + -22872)))));
                
                sub_0034B118(ctx, ram);
                ctx->SetU64(31, 2149232);
                ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                
                sub_00262BD0(ctx, ram);
                ctx->SetS32(4, unchecked((int)((ctx->GetS32(21) + 4528))));
                ctx->SetU64(31, 2149244);
                ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(20) + ctx->GetU64(0)))));
                
                sub_003DA0A8(ctx, ram);
                ctx->SetS32(2, -1);
            }
            else
            {
                // Success path: register 16 goes from 0 to 1 before the loop, which calls
                // sub_0020BE20 with the input and each index in turn, rereading the count every
                // pass. A count of 3 gives indices 1, 2 and 3; a count of 0 skips the loop.
                ctx->SetU64(16, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(3) + 10172)))));
                bool ce = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetU64(17, unchecked((ulong)((ctx->GetU64(3) + ctx->GetU64(0)))));
                if (!ce)
                {
                    ctx->SetS32(16, unchecked((int)((ctx->GetS32(16) + 1))));
                    bool cf;
                    do
                    {
                        ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(19) + ctx->GetU64(0)))));
                        ctx->SetU64(31, 2149284);
                        ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                        
                        sub_0020BE20(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(17) + 10172)))));
                        // Unsigned compare of the index just used against the current count. The
                        // loop repeats while the index is below the count, so the count itself is
                        // the last index passed.
                        ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(16)) < (ctx->GetU64(2)) ? 1UL : 0)));
                        cf = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(16, unchecked((int)((ctx->GetS32(16) + 1))));
                    } while (cf);
                }
                // Unlike the failure path, this path makes no call on input plus 20, and it sets
                // register 2 to 0.
                ctx->SetU64(31, 2149308);
                
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((ctx->GetU32(22) + -22872)))));
                sub_0034B118(ctx, ram);
                ctx->SetS32(4, unchecked((int)((ctx->GetS32(21) + 4528))));
                ctx->SetU64(31, 2149320);
                ctx->SetU64(5, unchecked((ulong)((ctx->GetU64(20) + ctx->GetU64(0)))));
                sub_003DA0A8(ctx, ram);
                
                ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
            }
            // Restores the saved slots and releases the 448 bytes, so register 29 is back to its
            // entry value when OnReturn receives the restored register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 432)))));
            
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 416)))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 400)))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 384)))));
            
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 368)))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 352)))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 336)))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 320)))));
            
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(((ctx->GetU32(29) + 304)))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((ctx->GetU32(29) + 288)))));
            ctx->SetS32(29, unchecked((int)((ctx->GetS32(29) + 448))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}

/*
 * Each method here carries out one guest MIPS routine on the emulated PS2 state: registers live in
 * the CpuContext that ctx points at, and every load and store goes through Ps2Memory into ram. A
 * method first lets RuntimeDispatcher.CheckEntry claim the call. It then lowers register 29 to
 * open a stack frame and saves register 31 plus whichever of registers 16 to 22 it uses. Arguments
 * go to callees in registers 4 to 11, sometimes with a word at frame offset 0, and results come
 * back in register 2; at the end the method restores everything and hands register 31 to
 * RuntimeDispatcher.OnReturn. Shared state: sub_00488C50 writes -1 to the flag at 4849664 + 21632,
 * and sub_00488AC0 redoes its setup only while that flag is negative; sub_00488AC0 also fills the
 * four bytes at 5963776 + 15976 that sub_00488BC0 passes to sub_0047C2F0. sub_00488C88 chains
 * these, filling the record at 5963776 + 15424 only when sub_00488AC0 returns non-negative and
 * sub_00488BC0 returns zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the signed word at 4849664 + 21628 and, if it is negative, returns 0 in register 2
    /// without any call. Otherwise it calls sub_00485C18 with register 4 = 5963776 + 14976,
    /// register 5 = 6, register 9 = 5963776 + 15040, register 10 = 4, registers 6, 7, 8 and 11
    /// zero, and a zero word at the frame base. It returns the word then found at 5963776 + 15040,
    /// or -1 when the call returns a negative value. The 48-byte frame keeps register 31 at offset
    /// 32 and register 16 at offset 16.
    /// </summary>
    public static void sub_004889D0(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher ends the method at once, before any register or memory
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x004889d0, ctx, ram)) return;
        // 0x004889d0
        (*ctx).SetS32(2, 4849664);
        // 0x004889d4
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x004889d8
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(2) + (uint)(21628) ) )));
        // 0x004889dc
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) ), (*ctx).GetU64(31));
        // 0x004889e0
        bool _branch_taken_1 = (*ctx).GetS64(3) >= 0L;
        // 0x004889e4
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) ), (*ctx).GetU64(16));
        // The flag's sign is captured before register 16 is saved, and the save still runs on both
        // paths; the restore at the end reads offset 16 on both paths as well, so the save cannot
        // move into just one branch without restoring a stale value. Register 0 is the MIPS zero
        // register here, so adding it to itself yields 0 and adding it to another register copies
        // that register.
        if ((!_branch_taken_1)) {
            // 0x004889e8
            (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
        } else {
            // 0x004889ec
            (*ctx).SetS32(4, 5963776);
            // 0x004889f0
            (*ctx).SetS32(16, 5963776);
            // 0x004889f4
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 14976);
            // 0x004889f8
            Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) ), (*ctx).GetU32(0));
            // 0x004889fc
            (*ctx).SetS32(5, 6);
            // 0x00488a00
            (*ctx).SetU64(6, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a04
            (*ctx).SetU64(7, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a08
            (*ctx).SetU64(8, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a0c
            (*ctx).SetS32(9, (*ctx).GetS32(16) + 15040);
            // 0x00488a10
            (*ctx).SetS32(10, 4);
            // 0x00488a14
            (*ctx).SetU64(31, (ulong)(4753952));
            // 0x00488a18
            (*ctx).SetU64(11, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a1c
            sub_00485C18(ctx, ram);
            // Register 16 holds 5963776 so the result word can be read after the call from 5963776
            // + 15040, the same address passed in register 9. A negative call result becomes -1:
            // -65536 leaves 0xFFFF0000 in the low word and OR-ing 65535 fills the low 16 bits,
            // giving all ones.
            if ((!((*ctx).GetS64(2) < 0L))) {
                // 0x00488a20
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(16) + (uint)(15040) ) )));
            } else {
                // 0x00488a24
                (*ctx).SetS32(2, -65536);
                // 0x00488a28
                (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(2) | (ulong)(65535) )));
            }
        }
        // 0x00488a2c
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) )));
        // 0x00488a30
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) )));
        // 0x00488a34
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 0x00488a38
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Same sequence as sub_004889D0, differing only in register 5 = 7 instead of 6 and in the
    /// return address loaded into register 31. It tests the same flag at 4849664 + 21628 and reads
    /// its result from the same word at 5963776 + 15040.
    /// </summary>
    public static void sub_00488A40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488a40, ctx, ram)) return;
        // 0x00488a40
        (*ctx).SetS32(2, 4849664);
        // 0x00488a44
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x00488a48
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(2) + (uint)(21628) ) )));
        // 0x00488a4c
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) ), (*ctx).GetU64(31));
        // 0x00488a50
        bool _branch_taken_1 = (*ctx).GetS64(3) >= 0L;
        // 0x00488a54
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) ), (*ctx).GetU64(16));
        if ((!_branch_taken_1)) {
            // 0x00488a58
            (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
        } else {
            // 0x00488a5c
            (*ctx).SetS32(4, 5963776);
            // 0x00488a60
            (*ctx).SetS32(16, 5963776);
            // 0x00488a64
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 14976);
            // 0x00488a68
            Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) ), (*ctx).GetU32(0));
            // 0x00488a6c
            (*ctx).SetS32(5, 7);
            // 0x00488a70
            (*ctx).SetU64(6, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a74
            (*ctx).SetU64(7, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a78
            (*ctx).SetU64(8, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a7c
            (*ctx).SetS32(9, (*ctx).GetS32(16) + 15040);
            // 0x00488a80
            (*ctx).SetS32(10, 4);
            // 0x00488a84
            (*ctx).SetU64(31, (ulong)(4754064));
            // 0x00488a88
            (*ctx).SetU64(11, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
            // 0x00488a8c
            sub_00485C18(ctx, ram);
            // As in sub_004889D0: a non-negative call result returns the word at 5963776 + 15040,
            // and a negative one returns -65536 | 65535 = -1.
            if ((!((*ctx).GetS64(2) < 0L))) {
                // 0x00488a90
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(16) + (uint)(15040) ) )));
            } else {
                // 0x00488a94
                (*ctx).SetS32(2, -65536);
                // 0x00488a98
                (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(2) | (ulong)(65535) )));
            }
        }
        // 0x00488a9c
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) )));
        // 0x00488aa0
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) )));
        // 0x00488aa4
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 0x00488aa8
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Runs a setup step guarded by the flag at 4849664 + 21632, with register 18 keeping the
    /// 4849664 base. A non-negative flag returns 0 immediately. Otherwise it polls sub_00485A38 on
    /// the block at 5963776 + 15936 until the word at offset 36 of that block is nonzero, then
    /// clears the flag and calls sub_00485C18 with register 5 = 255 and register 9 = 5963776 +
    /// 15424. On success it copies four bytes from 5963776 + 15424 to 5963776 + 15976 and returns
    /// 0. A failing sub_00485A38 returns -1, and a failing sub_00485C18 returns -65537.
    /// </summary>
    public static void sub_00488AC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488ac0, ctx, ram)) return;
        // 0x00488ac0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 0x00488ac4
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(48) ) ), (*ctx).GetU64(18));
        // 0x00488ac8
        (*ctx).SetS32(18, 4849664);
        // 0x00488acc
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(64) ) ), (*ctx).GetU64(31));
        // 0x00488ad0
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(18) + (uint)(21632) ) )));
        // 0x00488ad4
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) ), (*ctx).GetU64(17));
        // 0x00488ad8
        bool _branch_taken_1 = (*ctx).GetS64(2) >= 0L;
        // 0x00488adc
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) ), (*ctx).GetU64(16));
        // A negative flag means setup is pending; register 17 holds 5963776 and register 16 holds
        // the block address 5963776 + 15936 for the calls in the loop.
        if ((!_branch_taken_1)) {
            // 0x00488ae0
            (*ctx).SetS32(17, 5963776);
            // 0x00488ae4
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 15936);
            // Each pass calls sub_00485A38 with register 4 = the block, register 5 = 0x80000000 |
            // 6 and register 6 = 0. The loop leaves only through its breaks, so it keeps going
            // until the status word is nonzero or a call fails.
            while (true) {
                // 0x00488ae8
                (*ctx).SetS32(5, unchecked((int)(0x80000000)));
                // 0x00488aec
                (*ctx).SetU64(4, (ulong)(( (*ctx).GetU64(16) + (*ctx).GetU64(0) )));
                // 0x00488af0
                (*ctx).SetU64(5, (ulong)(( (*ctx).GetU64(5) | (ulong)(6) )));
                // 0x00488af4
                (*ctx).SetU64(31, (ulong)(4754172));
                // 0x00488af8
                (*ctx).SetU64(6, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                // 0x00488afc
                sub_00485A38(ctx, ram);
                // After a non-negative result, register 2 takes the word at offset 36 of the
                // block, which decides between going on with setup and waiting.
                if ((!((*ctx).GetS64(2) < 0L))) {
                    // 0x00488b00
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(16) + (uint)(36) ) )));
                } else {
                    // 0x00488b04
                    (*ctx).SetS32(2, -1);
                    // When sub_00485A38 fails, register 2 is -1 and the flag is left negative, so
                    // the next call to this method starts polling again.
                    break;
                }
                // 0x00488b08
                bool _branch_taken_8 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // 0x00488b0c
                (*ctx).SetU64(4, (ulong)(( (*ctx).GetU64(16) + (*ctx).GetU64(0) )));
                // Register 4 is reset to the block address before this test so the sub_00485C18
                // call below receives the block as well. The flag is cleared to zero before
                // sub_00485C18 runs, so it stays zero, and later calls return 0 at once, even if
                // this call then fails.
                if ((!_branch_taken_8)) {
                    // 0x00488b10
                    (*ctx).SetS32(17, 5963776);
                    // 0x00488b14
                    Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(18) + (uint)(21632) ) ), (*ctx).GetU32(0));
                    // 0x00488b18
                    Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) ), (*ctx).GetU32(0));
                    // 0x00488b1c
                    (*ctx).SetS32(5, (int)255);
                    // 0x00488b20
                    (*ctx).SetU64(31, (ulong)(4754240));
                    // 0x00488b24
                    (*ctx).SetU64(6, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                    // 0x00488b28
                    (*ctx).SetU64(7, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                    // 0x00488b2c
                    (*ctx).SetU64(8, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                    // 0x00488b30
                    (*ctx).SetS32(9, (*ctx).GetS32(17) + 15424);
                    // 0x00488b34
                    (*ctx).SetS32(10, 4);
                    // 0x00488b38
                    (*ctx).SetU64(11, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                    // 0x00488b3c
                    sub_00485C18(ctx, ram);
                    // The result's sign is captured before register 3 is loaded with 5963776,
                    // which the copy on the success path needs.
                    bool _branch_taken_9 = (*ctx).GetS64(2) >= 0L;
                    // 0x00488b40
                    (*ctx).SetS32(3, 5963776);
                    // A negative result returns -131072 | 65535 = -65537: -131072 is 0xFFFE0000 in
                    // the low word, and OR-ing 65535 gives 0xFFFEFFFF.
                    if ((!_branch_taken_9)) {
                        // 0x00488b44
                        (*ctx).SetS32(2, -131072);
                        // 0x00488b48
                        (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(2) | (ulong)(65535) )));
                        // Leaving the loop falls through to the shared restore, which returns
                        // register 2 as set here.
                        break;
                    }
                    // 0x00488b4c
                    (*ctx).SetS32(7, (*ctx).GetS32(17) + 15424);
                    // 0x00488b50
                    (*ctx).SetS32(6, (*ctx).GetS32(3) + 15976);
                    // 0x00488b54
                    Ps2Memory.LoadWordLeft(ctx, ram, 4, (uint)(( (*ctx).GetU32(7) + (uint)(3) ) ));
                    // 0x00488b58
                    Ps2Memory.LoadWordRight(ctx, ram, 4, (*ctx).GetU32(7));
                    // 0x00488b5c
                    Ps2Memory.StoreWordLeft(ctx, ram, 4, (uint)(( (*ctx).GetU32(6) + (uint)(3) ) ));
                    // 0x00488b60
                    Ps2Memory.StoreWordRight(ctx, ram, 4, (*ctx).GetU32(6));
                    // 0x00488b64
                    (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                    // Reaching this break means success. The left/right word pairs above have
                    // copied four bytes from 5963776 + 15424 to 5963776 + 15976 without needing
                    // either address to be 4-byte aligned, and register 2 is 0.
                    break;
                }
                // 0x00488b68
                (*ctx).SetS32(2, 1048576);
                // 0x00488b6c
                (*ctx).SetS32(3, -1);
                // A zero status word leads to a busy wait before the next poll: register 2 counts
                // down from 1048576 until it equals register 3 (-1), which takes 1048577
                // decrements. Register 16 is then reloaded with the block address for the next
                // pass.
                do {
                    // 0x00488b70
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                } while ((!((*ctx).GetU64(2) == (*ctx).GetU64(3))));
                // 0x00488b78
                (*ctx).SetS32(16, (*ctx).GetS32(17) + 15936);
            }
        } else {
            // 0x00488b7c
            (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
        }
        // 0x00488b80
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(64) ) )));
        // 0x00488b84
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(48) ) )));
        // 0x00488b88
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) )));
        // 0x00488b8c
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) )));
        // 0x00488b90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // 0x00488b94
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 only when three successive sub_0047C2F0 calls all return nonzero,
    /// and 0 as soon as one returns zero, because register 18 starts at 0 and is set only after the
    /// third call. The first call gets register 4 = 5963776 + 15976, register 5 = 4849664 + 21444
    /// and register 6 = 4. The second keeps register 4 and passes the word at 4849664 + 21636 in
    /// register 5. The third passes 4849664 + 21444 in register 4 and that word in register 5.
    /// Registers 16 to 19 and 31 are saved in an 80-byte frame.
    /// </summary>
    public static void sub_00488BC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488bc0, ctx, ram)) return;
        // 0x00488bc0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // 0x00488bc4
        (*ctx).SetS32(2, 4849664);
        // 0x00488bc8
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(48) ) ), (*ctx).GetU64(19));
        // 0x00488bcc
        (*ctx).SetS32(3, 5963776);
        // 0x00488bd0
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) ), (*ctx).GetU64(17));
        // 0x00488bd4
        (*ctx).SetS32(19, (*ctx).GetS32(2) + 21444);
        // 0x00488bd8
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) ), (*ctx).GetU64(18));
        // 0x00488bdc
        (*ctx).SetS32(17, (*ctx).GetS32(3) + 15976);
        // 0x00488be0
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(64) ) ), (*ctx).GetU64(31));
        // 0x00488be4
        (*ctx).SetU64(18, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
        // 0x00488be8
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) ), (*ctx).GetU64(16));
        // 0x00488bec
        (*ctx).SetU64(4, (ulong)(( (*ctx).GetU64(17) + (*ctx).GetU64(0) )));
        // 0x00488bf0
        (*ctx).SetU64(5, (ulong)(( (*ctx).GetU64(19) + (*ctx).GetU64(0) )));
        // 0x00488bf4
        (*ctx).SetU64(31, (ulong)(4754428));
        // 0x00488bf8
        (*ctx).SetS32(6, 4);
        // 0x00488bfc
        sub_0047C2F0(ctx, ram);
        // Register 16 gets 4849664 whichever way the test goes, so it is ready as the base for the
        // word at offset 21636.
        bool _branch_taken_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 0x00488c00
        (*ctx).SetS32(16, 4849664);
        // A zero from the first call skips the other two and leaves register 18, and so the
        // result, at 0.
        if ((!_branch_taken_1)) {
            // 0x00488c04
            (*ctx).SetU64(4, (ulong)(( (*ctx).GetU64(17) + (*ctx).GetU64(0) )));
            // 0x00488c08
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(16) + (uint)(21636) ) )));
            // 0x00488c0c
            (*ctx).SetU64(31, (ulong)(4754452));
            // 0x00488c10
            (*ctx).SetS32(6, 4);
            // 0x00488c14
            sub_0047C2F0(ctx, ram);
            // The word at 4849664 + 21636 is read again after the second call rather than reused,
            // so the third call sees whatever that word holds by then.
            bool _branch_taken_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x00488c18
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(16) + (uint)(21636) ) )));
            // Register 18 becomes 1 when register 2 is nonzero as an unsigned 64-bit value, so a
            // negative result such as -1 also counts as nonzero; a zero result leaves it at 0.
            if ((!_branch_taken_2)) {
                // 0x00488c1c
                (*ctx).SetU64(4, (ulong)(( (*ctx).GetU64(19) + (*ctx).GetU64(0) )));
                // 0x00488c20
                (*ctx).SetU64(31, (ulong)(4754472));
                // 0x00488c24
                (*ctx).SetS32(6, 4);
                // 0x00488c28
                sub_0047C2F0(ctx, ram);
                // 0x00488c2c
                (*ctx).SetU64(18, (ulong)(( (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0 )));
            }
        }
        // 0x00488c30
        (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(18) + (*ctx).GetU64(0) )));
        // 0x00488c34
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(64) ) )));
        // 0x00488c38
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(48) ) )));
        // 0x00488c3c
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) )));
        // 0x00488c40
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) )));
        // 0x00488c44
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) )));
        // 0x00488c48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // 0x00488c4c
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Writes -1 to the setup flag at 4849664 + 21632, so the next sub_00488AC0 call polls and
    /// redoes its setup. It then calls sub_0047C480 with register 4 = 5963776 + 15976 (the
    /// four-byte area sub_00488AC0 fills), register 5 = 0 and register 6 = 4. The flag is written
    /// before that call, the call's result is dropped, and register 2 is set to 0 on return. Only
    /// register 31 is saved, in a 16-byte frame.
    /// </summary>
    public static void sub_00488C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488c50, ctx, ram)) return;
        // 0x00488c50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x00488c54
        (*ctx).SetS32(2, 4849664);
        // 0x00488c58
        (*ctx).SetS32(3, -1);
        // 0x00488c5c
        (*ctx).SetS32(4, 5963776);
        // 0x00488c60
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) ), (*ctx).GetU64(31));
        // 0x00488c64
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 15976);
        // 0x00488c68
        Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(2) + (uint)(21632) ) ), (*ctx).GetU32(3));
        // 0x00488c6c
        (*ctx).SetU64(5, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
        // 0x00488c70
        (*ctx).SetU64(31, (ulong)(4754552));
        // 0x00488c74
        (*ctx).SetS32(6, 4);
        // 0x00488c78
        sub_0047C480(ctx, ram);
        // 0x00488c7c
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) )));
        // 0x00488c80
        (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
        // 0x00488c84
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 0x00488c88
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Fills a record at 5963776 + 15424 and passes it to sub_00485C18 once the setup checks pass.
    /// Its arguments are kept in saved registers: register 19 = register 4 (a word value), register
    /// 17 = register 5 (a count compared with 253), register 16 = register 6 (a source address) and
    /// register 22 = register 7 (an address that receives a result word). It returns -65536 when
    /// sub_00488AC0 fails, -65540 when sub_00488BC0 returns nonzero, and -65537 when sub_00485C18
    /// fails. On success it returns the record's first word.
    /// </summary>
    public static void sub_00488C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488c88, ctx, ram)) return;
        // 0x00488c88
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // 0x00488c8c
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(112) ) ), (*ctx).GetU64(22));
        // 0x00488c90
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(64) ) ), (*ctx).GetU64(19));
        // 0x00488c94
        (*ctx).SetU64(22, (ulong)(( (*ctx).GetU64(7) + (*ctx).GetU64(0) )));
        // 0x00488c98
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) ), (*ctx).GetU64(17));
        // 0x00488c9c
        (*ctx).SetU64(19, (ulong)(( (*ctx).GetU64(4) + (*ctx).GetU64(0) )));
        // 0x00488ca0
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) ), (*ctx).GetU64(16));
        // 0x00488ca4
        (*ctx).SetU64(17, (ulong)(( (*ctx).GetU64(5) + (*ctx).GetU64(0) )));
        // 0x00488ca8
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(128) ) ), (*ctx).GetU64(31));
        // 0x00488cac
        (*ctx).SetU64(16, (ulong)(( (*ctx).GetU64(6) + (*ctx).GetU64(0) )));
        // 0x00488cb0
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(96) ) ), (*ctx).GetU64(21));
        // 0x00488cb4
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(80) ) ), (*ctx).GetU64(20));
        // 0x00488cb8
        (*ctx).SetU64(31, (ulong)(4754624));
        // 0x00488cbc
        Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(48) ) ), (*ctx).GetU64(18));
        // 0x00488cc0
        sub_00488AC0(ctx, ram);
        // The sign of sub_00488AC0's result is captured before register 2 is overwritten with
        // -65536, so that failure returns exactly -65536 with no OR step.
        bool _branch_taken_1 = (*ctx).GetS64(2) < 0L;
        // 0x00488cc4
        (*ctx).SetS32(2, -65536);
        if ((!_branch_taken_1)) {
            // 0x00488cc8
            (*ctx).SetU64(31, (ulong)(4754640));
            // 0x00488ccc
            sub_00488BC0(ctx, ram);
            // Register 20 receives 5963776 on both paths. A nonzero result from sub_00488BC0
            // returns -131072 | 65532 = -65540, which is 0xFFFEFFFC in the low word.
            bool _branch_taken_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x00488cd0
            (*ctx).SetS32(20, 5963776);
            // On a zero result, registers 20 and 21 hold 5963776, register 18 points at the record
            // 5963776 + 15424, and the register 19 value is stored as the record's first word.
            if ((!_branch_taken_2)) {
                // 0x00488cd4
                (*ctx).SetS32(2, -131072);
                // 0x00488cd8
                (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(2) | (ulong)(65532) )));
            } else {
                // 0x00488cdc
                (*ctx).SetU64(21, (ulong)(( (*ctx).GetU64(20) + (*ctx).GetU64(0) )));
                // 0x00488ce0
                (*ctx).SetS32(18, (*ctx).GetS32(20) + 15424);
                // 0x00488ce4
                bool _branch_taken_4 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                // 0x00488ce8
                Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(20) + (uint)(15424) ) ), (*ctx).GetU32(19));
                // A zero source in register 16 copies nothing and sets the count at record offset
                // 4 to 0. Otherwise register 2 becomes 1 when register 17 is below 253 as a signed
                // value, so a count of 100 goes to sub_00463750 and 300 takes the inline copy. The
                // sub_00463750 path passes the destination (record + 260), the source and the
                // count, then stores the count unchanged at offset 4.
                if ((!_branch_taken_4)) {
                    // 0x00488cec
                    (*ctx).SetU64(2, (ulong)(( (*ctx).GetS64(17) < 253L ? 1 : 0 )));
                    // 0x00488cf0
                    bool _branch_taken_5 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    // 0x00488cf4
                    (*ctx).SetU64(5, (ulong)(( (*ctx).GetU64(16) + (*ctx).GetU64(0) )));
                    // Counts of 253 or more are truncated: the inline copy always moves exactly
                    // 252 bytes from register 16 to record + 260 and stores 252 as the count, so
                    // 300 ends up as 252. Register 2 tests whether source and destination are both
                    // 8-byte aligned by OR-ing them and masking with 7.
                    if ((!_branch_taken_5)) {
                        // 0x00488cf8
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 260);
                        // 0x00488cfc
                        (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(16) | (*ctx).GetU64(4) )));
                        // 0x00488d00
                        (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(2) & (ulong)(7) )));
                        // 0x00488d04
                        bool _branch_taken_6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        // 0x00488d08
                        (*ctx).SetU64(7, (ulong)(( (*ctx).GetU64(16) + (*ctx).GetU64(0) )));
                        // If either address has any of its low three bits set, the left/right
                        // doubleword pairs are used so misaligned addresses still work; otherwise
                        // plain 64-bit reads and writes do the same job.
                        if ((!_branch_taken_6)) {
                            // 0x00488d0c
                            (*ctx).SetS32(2, (*ctx).GetS32(16) + 224);
                            // 0x00488d10
                            (*ctx).SetS32(5, 5963776);
                            // Each pass moves 32 bytes as four doublewords and advances both
                            // pointers by 32. The loop stops when register 7 reaches the source
                            // plus 224, so seven passes copy 224 bytes. Register 2 holds that end
                            // address, and the body always runs at least once.
                            do {
                                // 0x00488d14
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(( (*ctx).GetU32(7) + (uint)(7) ) ));
                                // 0x00488d18
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(7));
                                // 0x00488d1c
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(( (*ctx).GetU32(7) + (uint)(15) ) ));
                                // 0x00488d20
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(( (*ctx).GetU32(7) + (uint)(8) ) ));
                                // 0x00488d24
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(( (*ctx).GetU32(7) + (uint)(23) ) ));
                                // 0x00488d28
                                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(( (*ctx).GetU32(7) + (uint)(16) ) ));
                                // 0x00488d2c
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(( (*ctx).GetU32(7) + (uint)(31) ) ));
                                // 0x00488d30
                                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(( (*ctx).GetU32(7) + (uint)(24) ) ));
                                // 0x00488d34
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(( (*ctx).GetU32(4) + (uint)(7) ) ));
                                // 0x00488d38
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(4));
                                // 0x00488d3c
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(( (*ctx).GetU32(4) + (uint)(15) ) ));
                                // 0x00488d40
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(( (*ctx).GetU32(4) + (uint)(8) ) ));
                                // 0x00488d44
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(( (*ctx).GetU32(4) + (uint)(23) ) ));
                                // 0x00488d48
                                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(( (*ctx).GetU32(4) + (uint)(16) ) ));
                                // 0x00488d4c
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(( (*ctx).GetU32(4) + (uint)(31) ) ));
                                // 0x00488d50
                                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(( (*ctx).GetU32(4) + (uint)(24) ) ));
                                // 0x00488d54
                                (*ctx).SetS32(7, (*ctx).GetS32(7) + 32);
                                // 0x00488d58
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 32);
                            } while ((!((*ctx).GetU64(7) == (*ctx).GetU64(2))));
                        } else {
                            // 0x00488d5c
                            (*ctx).SetS32(2, (*ctx).GetS32(16) + 224);
                            // 0x00488d60
                            (*ctx).SetS32(5, 5963776);
                            // Aligned form of the same 7 × 32-byte copy, with all four reads of a
                            // pass done before its writes. Either loop is followed by a tail that
                            // moves three more doublewords and one word, 28 bytes, for 252 in all,
                            // using the left/right forms whichever loop ran.
                            do {
                                // 0x00488d64
                                (*ctx).SetU64(10, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(7)));
                                // 0x00488d68
                                (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(7) + (uint)(8) ) )));
                                // 0x00488d6c
                                (*ctx).SetU64(6, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(7) + (uint)(16) ) )));
                                // 0x00488d70
                                (*ctx).SetU64(8, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(7) + (uint)(24) ) )));
                                // 0x00488d74
                                Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU64(10));
                                // 0x00488d78
                                Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(4) + (uint)(8) ) ), (*ctx).GetU64(3));
                                // 0x00488d7c
                                Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(4) + (uint)(16) ) ), (*ctx).GetU64(6));
                                // 0x00488d80
                                Ps2Memory.Write64(ctx, ram, (uint)(( (*ctx).GetU32(4) + (uint)(24) ) ), (*ctx).GetU64(8));
                                // 0x00488d84
                                (*ctx).SetS32(7, (*ctx).GetS32(7) + 32);
                                // 0x00488d88
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 32);
                            } while ((!((*ctx).GetU64(7) == (*ctx).GetU64(2))));
                        }
                        // 0x00488d8c
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(( (*ctx).GetU32(7) + (uint)(7) ) ));
                        // 0x00488d90
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (*ctx).GetU32(7));
                        // 0x00488d94
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(( (*ctx).GetU32(7) + (uint)(15) ) ));
                        // 0x00488d98
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(( (*ctx).GetU32(7) + (uint)(8) ) ));
                        // 0x00488d9c
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(( (*ctx).GetU32(7) + (uint)(23) ) ));
                        // 0x00488da0
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(( (*ctx).GetU32(7) + (uint)(16) ) ));
                        // 0x00488da4
                        Ps2Memory.LoadWordLeft(ctx, ram, 8, (uint)(( (*ctx).GetU32(7) + (uint)(27) ) ));
                        // 0x00488da8
                        Ps2Memory.LoadWordRight(ctx, ram, 8, (uint)(( (*ctx).GetU32(7) + (uint)(24) ) ));
                        // 0x00488dac
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(( (*ctx).GetU32(4) + (uint)(7) ) ));
                        // 0x00488db0
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (*ctx).GetU32(4));
                        // 0x00488db4
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(( (*ctx).GetU32(4) + (uint)(15) ) ));
                        // 0x00488db8
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(( (*ctx).GetU32(4) + (uint)(8) ) ));
                        // 0x00488dbc
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(( (*ctx).GetU32(4) + (uint)(23) ) ));
                        // 0x00488dc0
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(( (*ctx).GetU32(4) + (uint)(16) ) ));
                        // 0x00488dc4
                        Ps2Memory.StoreWordLeft(ctx, ram, 8, (uint)(( (*ctx).GetU32(4) + (uint)(27) ) ));
                        // 0x00488dc8
                        (*ctx).SetS32(3, (*ctx).GetS32(21) + 15424);
                        // 0x00488dcc
                        (*ctx).SetS32(2, (int)252);
                        // 0x00488dd0
                        Ps2Memory.StoreWordRight(ctx, ram, 8, (uint)(( (*ctx).GetU32(4) + (uint)(24) ) ));
                        // 0x00488dd4
                        Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(3) + (uint)(4) ) ), (*ctx).GetU32(2));
                    } else {
                        // 0x00488dd8
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 260);
                        // 0x00488ddc
                        (*ctx).SetU64(31, (ulong)(4754960));
                        // 0x00488de0
                        (*ctx).SetU64(6, (ulong)(( (*ctx).GetU64(17) + (*ctx).GetU64(0) )));
                        // 0x00488de4
                        sub_00463750(ctx, ram);
                        // 0x00488de8
                        Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(18) + (uint)(4) ) ), (*ctx).GetU32(17));
                        // 0x00488df0
                        (*ctx).SetS32(5, 5963776);
                    }
                } else {
                    // 0x00488dec
                    Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(18) + (uint)(4) ) ), (*ctx).GetU32(0));
                    // 0x00488df0
                    (*ctx).SetS32(5, 5963776);
                }
                // 0x00488df4
                (*ctx).SetS32(16, (*ctx).GetS32(21) + 15424);
                // 0x00488df8
                (*ctx).SetS32(4, (*ctx).GetS32(5) + 15936);
                // 0x00488dfc
                Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(0) ) ), (*ctx).GetU32(0));
                // 0x00488e00
                (*ctx).SetS32(5, 6);
                // 0x00488e04
                (*ctx).SetU64(6, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                // 0x00488e08
                (*ctx).SetU64(7, (ulong)(( (*ctx).GetU64(16) + (*ctx).GetU64(0) )));
                // 0x00488e0c
                (*ctx).SetS32(8, 512);
                // 0x00488e10
                (*ctx).SetU64(9, (ulong)(( (*ctx).GetU64(16) + (*ctx).GetU64(0) )));
                // 0x00488e14
                (*ctx).SetS32(10, 8);
                // 0x00488e18
                (*ctx).SetU64(31, (ulong)(4755020));
                // 0x00488e1c
                (*ctx).SetU64(11, (ulong)(( (*ctx).GetU64(0) + (*ctx).GetU64(0) )));
                // 0x00488e20
                sub_00485C18(ctx, ram);
                // The call received register 4 = 5963776 + 15936, register 5 = 6, the record
                // address in both registers 7 and 9, register 8 = 512 and register 10 = 8. A
                // non-negative result copies the word at record offset 4 into the address held in
                // register 22 and returns the word at 5963776 + 15424. A negative result returns
                // -131072 | 65535 = -65537.
                if ((!((*ctx).GetS64(2) < 0L))) {
                    // 0x00488e24
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(16) + (uint)(4) ) )));
                    // 0x00488e30
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(( (*ctx).GetU32(20) + (uint)(15424) ) )));
                    // 0x00488e34
                    Ps2Memory.Write32(ctx, ram, (uint)(( (*ctx).GetU32(22) )), (*ctx).GetU32(3));
                } else {
                    // 0x00488e28
                    (*ctx).SetS32(2, -131072);
                    // 0x00488e2c
                    (*ctx).SetU64(2, (ulong)(( (*ctx).GetU64(2) | (ulong)(65535) )));
                }
            }
        }
        // 0x00488e44
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(128) ) )));
        // 0x00488e48
        (*ctx).SetU64(22, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(112) ) )));
        // 0x00488e4c
        (*ctx).SetU64(21, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(96) ) )));
        // 0x00488e50
        (*ctx).SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(80) ) )));
        // 0x00488e54
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(64) ) )));
        // 0x00488e58
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(48) ) )));
        // 0x00488e5c
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(32) ) )));
        // 0x00488e60
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(( (*ctx).GetU32(29) + (uint)(16) ) )));
        // 0x00488e64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // 0x00488e68
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

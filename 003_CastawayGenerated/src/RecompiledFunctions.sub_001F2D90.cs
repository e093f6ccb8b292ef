/*
 * Advances a small state machine kept as a signed-byte array that starts four bytes past the
 * object passed in register 4, and returns a status code in register 2. The method works through
 * up to three stage slots in turn. Their indexes come from sub_001EFB40(1, 61) plus 0, 1 and 2,
 * and each stage has its own list of dependent slots obtained from sub_001EFB40(2, n). A stage
 * slot at 0 runs a start action and becomes 1. While a stage is at 1, its dependents move from 1
 * to 2 through a container scan and from 2 to 3 through sub_001B47A0. Once all of a stage's
 * dependents read 3, the stage slot becomes 3. Register 22 tracks "all checked slots are 3" for
 * the current stage and register 30 tracks it across every stage. Every path past the entry check
 * leaves through L_001F3698, which restores the saved registers.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Operates on emulated CPU registers and guest RAM. Register 4 carries the object pointer on
    /// entry. On exit register 2 holds 92 to 103 on the early-return paths, or 0 when the method
    /// runs to the end.
    /// </summary>
    public static unsafe void sub_001F2D90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely. No frame
        // is built and no guest registers or memory are changed here.
        if (RuntimeDispatcher.CheckEntry(0x1F2D90, ctx, ram)) return;
        // Reserves a 208-byte frame. Offsets 0 to 28 hold iterator scratch words, 32 holds the
        // object pointer, 36 holds the stage id (62 or 63), 48 holds the return address, and 64 to
        // 192 hold the saved 128-bit registers.
        ctx->SetS32(29, (int)((ctx->GetS32(29))+(-208)));
        ctx->SetS32(5, (int)(61));
        // The object pointer is kept in the frame because register 4 is reused as a call argument.
        // It is read back at several later points, including before the indirect call.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))+(32)), ctx->GetU32(4));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(96)), ctx->GetVec(22));
        // Register 4 = 1 and register 5 = 61 are the two arguments for the first sub_001EFB40
        // call. Each register is saved before it is overwritten, so registers 22, 23 and 30 are
        // stored before they are repurposed.
        ctx->SetS32(4, (int)(1));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(80)), ctx->GetVec(23));
        // Register 22 and register 30 both start at 1. Register 22 is reset to 1 at the start of
        // every stage, while register 30 is never set back to 1 and only ever drops to 0.
        ctx->SetS32(22, (int)(1));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(64)), ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(192)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(176)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(160)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(144)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(128)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))+(112)), ctx->GetVec(21));
        // The 64-bit return address is saved here, before register 31 is reloaded ahead of each
        // call below.
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))+(48)), ctx->GetU64(31));
        // Register 31 is loaded with the guest address of the next instruction before every call,
        // so the callee sees the link value it would expect.
        ctx->SetU64(31, 0x1F2DD4);
        ctx->SetS32(30, (int)(1));
        sub_001EFB40(ctx, ram);
        // Register 23 receives the stage index returned by sub_001EFB40(1, 61). Register 3 becomes
        // object + 4, which is the array base.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(32)))));
        ctx->SetU64(23, (ctx->GetU64(2))+(ctx->GetU64(0)));
        ctx->SetS32(3, (int)((ctx->GetS32(4))+(4)));
        // Address of the stage byte. For example, an object at 0x1000 with index 5 gives base
        // 0x1004 and address 0x1009.
        ctx->SetS32(2, (int)((ctx->GetS32(3))+(ctx->GetS32(23))));
        // The byte is sign-extended, so values of 128 and above compare as negative and match none
        // of the states 0 to 3.
        ctx->SetS32(4, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
        // The comparison is taken before register 16 changes. Register 16 = 4784128 serves as the
        // base of the shared word at +10540, which is used on the state-0 path below.
        bool b_0231 = !((ctx->GetU64(4))==(ctx->GetU64(0)));
        ctx->SetS32(16, (int)(4784128));
        if (!b_0231) {
            // State 0: the stage byte is set to 1 from register 30, which is still 1 at this
            // point.
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(2))), (byte)(ctx->GetU32(30)));
            // Lazy creation of the shared word: if it reads 0, sub_003C03B0(140) is called, its
            // result is passed to sub_00273678, and that call's result is stored back. The word is
            // then read again into register 4.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
            bool b_0237 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
            if (!b_0237) {
                ctx->SetU64(31, 0x1F2E08);
                ctx->SetS32(4, (int)(140));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x1F2E10);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
            }
            // Register 5 is built from a high constant with 2759 OR'd into its low bits. It is
            // passed with the shared word to sub_002737C8, and the method then returns 92.
            ctx->SetS32(5, (int)(-61800448));
            ctx->SetU64(31, 0x1F2E24);
            ctx->SetU64(5, (ctx->GetU64(5))|(2759));
            sub_002737C8(ctx, ram);
            ctx->SetS32(2, (int)(92));
            goto L_001F3698;
        }
        // Register 20 keeps the array base for every later slot address; all of them are formed as
        // register 20 plus an index.
        ctx->SetU64(20, (ctx->GetU64(3))+(ctx->GetU64(0)));
        bool b_0282 = !((ctx->GetU64(4))==(ctx->GetU64(30)));
        if (!b_0282) {
            // sub_001EFB40(2, 611) returns the index of this stage's first dependent slot, which
            // is kept in register 18.
            ctx->SetS32(4, (int)(2));
            ctx->SetU64(31, 0x1F2E40);
            ctx->SetS32(5, (int)(611));
            sub_001EFB40(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(2))+(ctx->GetU64(0)));
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(3, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            // The dependent byte is compared with register 30, which is still 1. Only a dependent
            // at 1 runs the scan below.
            bool b_0302 = !((ctx->GetU64(3))==(ctx->GetU64(30)));
            ctx->SetS32(4, (int)(2));
            if (!b_0302) {
                // Register 17 points at the iterator word at sp+16. The load address adds
                // 4294944408 to 5308416 as 32-bit unsigned values, so the sum wraps to 5308416 -
                // 22888 = 5285528.
                ctx->SetS32(17, (int)((ctx->GetS32(29))+(16)));
                ctx->SetS32(2, (int)(5308416));
                ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))+(4294944408)))));
                ctx->SetU64(31, 0x1F2E68);
                ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                // sub_001E5620 receives sp+16. Register 19, the running maximum of 16-bit values,
                // starts at 0.
                sub_001E5620(ctx, ram);
                ctx->SetU64(19, (ctx->GetU64(0))+(ctx->GetU64(0)));
                // sub_001E5630(sp, word at register 21 + 8) fills sp. sub_001E5640(sp+20, sp) then
                // fills sp+20, and that word is copied into sp+16 as the current position.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(21))+(8)))));
                ctx->SetS32(16, (int)((ctx->GetS32(29))+(20)));
                ctx->SetU64(31, 0x1F2E7C);
                ctx->SetU64(4, (ctx->GetU64(29))+(ctx->GetU64(0)));
                sub_001E5630(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(16))+(ctx->GetU64(0)));
                ctx->SetU64(31, 0x1F2E88);
                ctx->SetU64(5, (ctx->GetU64(29))+(ctx->GetU64(0)));
                sub_001E5640(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(20)))));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))+(16)), ctx->GetU32(3));
                // Jumps straight to the end test, so when the start and end already match, the
                // body runs zero times.
                goto L_001F2EE4;
                L_001F2E94:
                ctx->SetU64(31, 0x1F2EA0);
                ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                sub_0017BEC0(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))+(4)))));
                bool b_0364 = !((ctx->GetU64(4))==(ctx->GetU64(0)));
                // Continues only when that word is nonzero and the word at its offset 60 is also
                // nonzero. Otherwise control goes straight to advancing the position.
                if (b_0364) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4))+(60)))));
                    bool b_0368 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                    if (b_0368) {
                        ctx->SetU64(31, 0x1F2EC0);
                        // sub_001BA7E8 runs with register 4 still holding that word. A zero result
                        // lets the entry count toward the maximum.
                        sub_001BA7E8(ctx, ram);
                        bool b_0372 = (ctx->GetU64(2))==(ctx->GetU64(0));
                        if (b_0372) {
                            ctx->SetU64(31, 0x1F2ED0);
                            ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                            // The entry is fetched again because register 2 was overwritten by
                            // sub_001BA7E8's result. The first halfword of the entry is then read
                            // with zero extension.
                            sub_0017BEC0(ctx, ram);
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2))))));
                            // Unsigned running maximum. For example, with register 19 at 7, a
                            // value of 12 raises it to 12, while a value of 3 leaves it at 7.
                            ctx->SetU64(2, ((ctx->GetU64(19))<(ctx->GetU64(3))?1UL:0UL));
                            bool b_0395 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                            if (b_0395) {
                                ctx->SetU64(19, (ctx->GetU64(3)));
                            }
                        }
                    }
                }
                ctx->SetU64(31, 0x1F2EE4);
                ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                // sub_001E5650(sp+16) advances the current position.
                sub_001E5650(ctx, ram);
                L_001F2EE4:
                ctx->SetU64(4, (ctx->GetU64(29))+(ctx->GetU64(0)));
                ctx->SetU64(31, 0x1F2EF0);
                ctx->SetS32(5, (int)((ctx->GetS32(21))+(4)));
                sub_001E5630(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(16)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))))));
                bool b_0443 = !((ctx->GetU64(3))==(ctx->GetU64(2)));
                // Register 16 = 1 is set before the branch. When the loop ends, it becomes the
                // first id checked by the loop below.
                ctx->SetS32(16, (int)(1));
                if (b_0443) {
                    goto L_001F2E94;
                }
                // The maximum is masked to 16 bits, and register 17 is set to the address of the
                // dependent slot that a match will mark.
                ctx->SetU64(19, (ctx->GetU64(19))&(65535));
                ctx->SetS32(17, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                goto L_001F2F14;
                L_001F2F10:
                ctx->SetU64(16, (ctx->GetU64(2))&(65535));
                L_001F2F14:
                ctx->SetU64(2, ((ctx->GetU64(19))<(ctx->GetU64(16))?1UL:0UL));
                bool b_0473 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                // Register 4 = register 21 is set before the branch so that it is the first
                // argument of sub_001DFEA0(register 21, id).
                ctx->SetU64(4, (ctx->GetU64(21))+(ctx->GetU64(0)));
                if (b_0473) {
                    goto L_001F2F5C;
                }
                ctx->SetU64(31, 0x1F2F28);
                ctx->SetU64(5, (ctx->GetU64(16))+(ctx->GetU64(0)));
                sub_001DFEA0(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2))+(ctx->GetU64(0)));
                bool b_0489 = (ctx->GetU64(3))==(ctx->GetU64(0));
                ctx->SetS32(2, (int)((ctx->GetS32(16))+(1)));
                if (b_0489) {
                    goto L_001F2F10;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3))))));
                // An id qualifies only when both the first and the second signed word of its
                // record are at least 3. Otherwise the next id is tried.
                ctx->SetU64(2, ((ctx->GetS64(2))<(3)?1UL:0UL));
                bool b_0500 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)((ctx->GetS32(16))+(1)));
                if (b_0500) {
                    goto L_001F2F10;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3))+(4)))));
                ctx->SetU64(2, ((ctx->GetS64(2))<(3)?1UL:0UL));
                bool b_0511 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)((ctx->GetS32(16))+(1)));
                if (b_0511) {
                    goto L_001F2F10;
                }
                // The first qualifying id sets the dependent byte to 2 and ends the scan. Later
                // ids are not examined.
                ctx->SetS32(2, (int)(2));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(17))), (byte)(ctx->GetU32(2)));
                L_001F2F5C:
                ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                ctx->SetS32(4, (int)(2));
            }
            // The byte is read again here, so a 2 written by the scan a moment ago is handled in
            // the same call.
            ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_0523 = !((ctx->GetU64(2))==(ctx->GetU64(4)));
            ctx->SetS32(3, (int)(3));
            if (!b_0523) {
                ctx->SetU64(31, 0x1F2F78);
                // sub_001DDD08() supplies register 4 for sub_001B47A0, along with register 5 = 611
                // (the same number passed to sub_001EFB40) and register 6 = 0.
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(611));
                ctx->SetU64(31, 0x1F2F88);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_0544 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                // A zero result from sub_001B47A0 triggers the shared-word creation and a
                // sub_002737C8 call with a different register 5 constant. Register 2 is 3 whether
                // or not that happens.
                if (!b_0544) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_0547 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_0547) {
                        ctx->SetU64(31, 0x1F2FA8);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F2FB0);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F2FC4);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                // The dependent is marked 3 and the method returns 93.
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(93));
                goto L_001F3698;
            }
            // The index advances whatever the byte was. A byte that is not 3 at this point clears
            // both flags, so neither this stage nor the final step can complete.
            bool b_0584 = (ctx->GetU64(2))==(ctx->GetU64(3));
            ctx->SetS32(18, (int)((ctx->GetS32(18))+(1)));
            if (!b_0584) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            // The second dependent, at register 18 + 1, goes through the same 2-to-3 step, using
            // 612 and returning 94.
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_0604 = !((ctx->GetU64(2))==(ctx->GetU64(4)));
            if (!b_0604) {
                ctx->SetU64(31, 0x1F3000);
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(612));
                ctx->SetU64(31, 0x1F3010);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_0625 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                if (!b_0625) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_0628 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_0628) {
                        ctx->SetU64(31, 0x1F3030);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F3038);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F304C);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(94));
                goto L_001F3698;
            }
            // Register 18 is not advanced here because stage one has only two dependents.
            bool b_0665 = (ctx->GetU64(2))==(ctx->GetU64(3));
            if (!b_0665) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            // Register 22 is still 1 only if both dependents read 3. In that case the stage slot
            // finishes through sub_001B47A0 with register 5 = 61 and is set to 3, and the method
            // returns 95. Otherwise stage two begins with register 3 = 62.
            bool b_0998 = (ctx->GetU64(22))==(ctx->GetU64(0));
            ctx->SetS32(3, (int)(62));
            if (b_0998) {
                goto L_001F30E4;
            }
            ctx->SetU64(31, 0x1F3080);
            sub_001DDD08(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
            ctx->SetS32(5, (int)(61));
            ctx->SetU64(31, 0x1F3090);
            ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
            sub_001B47A0(ctx, ram);
            bool b_1019 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
            ctx->SetS32(2, (int)(3));
            if (!b_1019) {
                ctx->SetS32(16, (int)(4784128));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                bool b_1022 = (ctx->GetU64(2))==(ctx->GetU64(0));
                if (b_1022) {
                    ctx->SetU64(31, 0x1F30B0);
                    ctx->SetS32(4, (int)(140));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x1F30B8);
                    ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                }
                ctx->SetS32(5, (int)(-147914752));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                ctx->SetU64(31, 0x1F30CC);
                ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                sub_002737C8(ctx, ram);
                ctx->SetS32(2, (int)(3));
            }
            // Register 23 still holds the stage-one index, so this writes the stage byte itself
            // rather than a dependent.
            ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
            ctx->SetS32(2, (int)(95));
            goto L_001F3698;
        }
        // Reached when the stage-one byte is neither 0 nor 1, such as 2 or 3. Stage two starts
        // with id 62.
        ctx->SetS32(3, (int)(62));
        L_001F30E4:
        ctx->SetS32(23, (int)((ctx->GetS32(23))+(1)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))+(36)), ctx->GetU32(3));
        ctx->SetS32(16, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
        ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(16)))))));
        bool b_1048 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
        // Register 22 is reset for this stage, while register 30 keeps any earlier clear.
        ctx->SetS32(22, (int)(1));
        if (!b_1048) {
            ctx->SetU64(31, 0x1F3104);
            // Start action for a 0 byte: a nonzero result from sub_0024DE38 is passed to
            // sub_0024E2C0 with register 5 = 6. A positive return marks the slot 1 and the method
            // returns 96.
            sub_0024DE38(ctx, ram);
            bool b_1056 = (ctx->GetU64(2))==(ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
            if (!b_1056) {
                ctx->SetU64(31, 0x1F3114);
                ctx->SetS32(5, (int)(6));
                sub_0024E2C0(ctx, ram);
                bool b_1074 = (ctx->GetS64(2))<=(0);
                ctx->SetS32(2, (int)(96));
                if (!b_1074) {
                    Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(16))), (byte)(ctx->GetU32(22)));
                    goto L_001F3698;
                }
                // A zero or negative result clears both flags. When sub_0024DE38 itself returns 0,
                // neither flag changes.
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
        }
        ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
        ctx->SetS32(3, (int)(1));
        // Register 16 holds the stage byte and register 3 reloads 62. The comparison uses register
        // 3 = 1, which is loaded before the reload overwrites it.
        ctx->SetS32(16, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
        bool b_1103 = !((ctx->GetU64(16))==(ctx->GetU64(3)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(36)))));
        if (!b_1103) {
            ctx->SetS32(4, (int)(2));
            ctx->SetU64(31, 0x1F314C);
            ctx->SetS32(5, (int)(621));
            // sub_001EFB40(2, 621) returns this stage's first dependent index.
            sub_001EFB40(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(2))+(ctx->GetU64(0)));
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(3, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_1130 = !((ctx->GetU64(3))==(ctx->GetU64(16)));
            ctx->SetS32(4, (int)(2));
            // Same scan as in stage one, using sp+24 and sp+28 as the iterator words, and writing
            // the value 2 through register 4.
            if (!b_1130) {
                ctx->SetS32(17, (int)((ctx->GetS32(29))+(24)));
                ctx->SetS32(2, (int)(5308416));
                ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))+(4294944408)))));
                ctx->SetU64(31, 0x1F3174);
                ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                sub_001E5620(ctx, ram);
                ctx->SetU64(19, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(21))+(8)))));
                ctx->SetS32(16, (int)((ctx->GetS32(29))+(28)));
                ctx->SetU64(31, 0x1F3188);
                ctx->SetU64(4, (ctx->GetU64(29))+(ctx->GetU64(0)));
                sub_001E5630(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(16))+(ctx->GetU64(0)));
                ctx->SetU64(31, 0x1F3194);
                ctx->SetU64(5, (ctx->GetU64(29))+(ctx->GetU64(0)));
                sub_001E5640(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(28)))));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))+(24)), ctx->GetU32(3));
                goto L_001F31EC;
                L_001F31A0:
                ctx->SetU64(31, 0x1F31A8);
                ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                sub_0017BEC0(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2))+(4)))));
                bool b_1180 = !((ctx->GetU64(4))==(ctx->GetU64(0)));
                if (b_1180) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4))+(60)))));
                    bool b_1184 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                    if (b_1184) {
                        ctx->SetU64(31, 0x1F31C8);
                        sub_001BA7E8(ctx, ram);
                        bool b_1188 = (ctx->GetU64(2))==(ctx->GetU64(0));
                        if (b_1188) {
                            ctx->SetU64(31, 0x1F31D8);
                            ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                            sub_0017BEC0(ctx, ram);
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2))))));
                            ctx->SetU64(2, ((ctx->GetU64(19))<(ctx->GetU64(3))?1UL:0UL));
                            bool b_1211 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                            if (b_1211) {
                                ctx->SetU64(19, (ctx->GetU64(3)));
                            }
                        }
                    }
                }
                ctx->SetU64(31, 0x1F31EC);
                ctx->SetU64(4, (ctx->GetU64(17))+(ctx->GetU64(0)));
                sub_001E5650(ctx, ram);
                L_001F31EC:
                ctx->SetU64(4, (ctx->GetU64(29))+(ctx->GetU64(0)));
                ctx->SetU64(31, 0x1F31F8);
                ctx->SetS32(5, (int)((ctx->GetS32(21))+(4)));
                sub_001E5630(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(24)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))))));
                bool b_1259 = !((ctx->GetU64(3))==(ctx->GetU64(2)));
                ctx->SetS32(16, (int)(1));
                if (b_1259) {
                    goto L_001F31A0;
                }
                ctx->SetU64(19, (ctx->GetU64(19))&(65535));
                ctx->SetS32(17, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                goto L_001F321C;
                L_001F3218:
                ctx->SetU64(16, (ctx->GetU64(2))&(65535));
                L_001F321C:
                ctx->SetU64(2, ((ctx->GetU64(19))<(ctx->GetU64(16))?1UL:0UL));
                bool b_1289 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(21))+(ctx->GetU64(0)));
                if (b_1289) {
                    goto L_001F3264;
                }
                ctx->SetU64(31, 0x1F3230);
                ctx->SetU64(5, (ctx->GetU64(16))+(ctx->GetU64(0)));
                sub_001DFEA0(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2))+(ctx->GetU64(0)));
                bool b_1305 = (ctx->GetU64(3))==(ctx->GetU64(0));
                ctx->SetS32(2, (int)((ctx->GetS32(16))+(1)));
                if (b_1305) {
                    goto L_001F3218;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3))))));
                // In this stage the record's first word must be at least 4; the second word still
                // needs to be at least 3.
                ctx->SetU64(2, ((ctx->GetS64(2))<(4)?1UL:0UL));
                bool b_1316 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)((ctx->GetS32(16))+(1)));
                if (b_1316) {
                    goto L_001F3218;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3))+(4)))));
                ctx->SetU64(2, ((ctx->GetS64(2))<(3)?1UL:0UL));
                bool b_1327 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)((ctx->GetS32(16))+(1)));
                if (b_1327) {
                    goto L_001F3218;
                }
                ctx->SetS32(4, (int)(2));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(17))), (byte)(ctx->GetU32(4)));
                L_001F3264:
                ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                ctx->SetS32(4, (int)(2));
            }
            // Four dependents follow, at register 18 through register 18 + 3. They pass 621, 622,
            // 623 and 624 to sub_001B47A0 and return 97 to 100.
            ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_1339 = !((ctx->GetU64(2))==(ctx->GetU64(4)));
            ctx->SetS32(3, (int)(3));
            if (!b_1339) {
                ctx->SetU64(31, 0x1F3280);
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(621));
                ctx->SetU64(31, 0x1F3290);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_1360 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                if (!b_1360) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_1363 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_1363) {
                        ctx->SetU64(31, 0x1F32B0);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F32B8);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F32CC);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(97));
                goto L_001F3698;
            }
            bool b_1400 = (ctx->GetU64(2))==(ctx->GetU64(3));
            ctx->SetS32(18, (int)((ctx->GetS32(18))+(1)));
            if (!b_1400) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_1420 = !((ctx->GetU64(2))==(ctx->GetU64(4)));
            if (!b_1420) {
                ctx->SetU64(31, 0x1F3308);
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(622));
                ctx->SetU64(31, 0x1F3318);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_1441 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                if (!b_1441) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_1444 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_1444) {
                        ctx->SetU64(31, 0x1F3338);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F3340);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F3354);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(98));
                goto L_001F3698;
            }
            bool b_1481 = (ctx->GetU64(2))==(ctx->GetU64(3));
            ctx->SetS32(18, (int)((ctx->GetS32(18))+(1)));
            if (!b_1481) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_1501 = !((ctx->GetU64(2))==(ctx->GetU64(4)));
            if (!b_1501) {
                ctx->SetU64(31, 0x1F3390);
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(623));
                ctx->SetU64(31, 0x1F33A0);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_1522 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                if (!b_1522) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_1525 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_1525) {
                        ctx->SetU64(31, 0x1F33C0);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F33C8);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F33DC);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(99));
                goto L_001F3698;
            }
            bool b_1562 = (ctx->GetU64(2))==(ctx->GetU64(3));
            ctx->SetS32(18, (int)((ctx->GetS32(18))+(1)));
            if (!b_1562) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(2, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_1582 = !((ctx->GetU64(2))==(ctx->GetU64(4)));
            if (!b_1582) {
                ctx->SetU64(31, 0x1F3418);
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(624));
                ctx->SetU64(31, 0x1F3428);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_1603 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                if (!b_1603) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_1606 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_1606) {
                        ctx->SetU64(31, 0x1F3448);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F3450);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F3464);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(100));
                goto L_001F3698;
            }
            bool b_1643 = (ctx->GetU64(2))==(ctx->GetU64(3));
            if (!b_1643) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            // When all four dependents read 3, sub_001B47A0 runs with id 62 from sp+36, the stage
            // byte is set to 3, and the method returns 101. Otherwise stage three starts from the
            // id in register 3.
            bool b_1652 = (ctx->GetU64(22))==(ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(36)))));
            if (b_1652) {
                goto L_001F34F8;
            }
            ctx->SetU64(31, 0x1F3498);
            sub_001DDD08(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(36)))));
            ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
            ctx->SetU64(31, 0x1F34A8);
            ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
            sub_001B47A0(ctx, ram);
            bool b_1676 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
            ctx->SetS32(2, (int)(3));
            if (!b_1676) {
                ctx->SetS32(16, (int)(4784128));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                bool b_1679 = (ctx->GetU64(2))==(ctx->GetU64(0));
                if (b_1679) {
                    ctx->SetU64(31, 0x1F34C8);
                    ctx->SetS32(4, (int)(140));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x1F34D0);
                    ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                }
                ctx->SetS32(5, (int)(-147914752));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                ctx->SetU64(31, 0x1F34E4);
                ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                sub_002737C8(ctx, ram);
                ctx->SetS32(2, (int)(3));
            }
            ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
            ctx->SetS32(2, (int)(101));
            goto L_001F3698;
        }
        L_001F34F8:
        ctx->SetS32(23, (int)((ctx->GetS32(23))+(1)));
        ctx->SetS32(16, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
        ctx->SetS32(22, (int)(1));
        ctx->SetS32(2, (int)((ctx->GetS32(3))+(1)));
        ctx->SetS32(2, (int)((ctx->GetU32(2))<<(16)));
        ctx->SetS32(3, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(16)))))));
        ctx->SetS32(2, (int)((ctx->GetS32(2))>>(16)));
        bool b_1704 = !((ctx->GetU64(3))==(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))+(36)), ctx->GetU32(2));
        if (!b_1704) {
            ctx->SetU64(31, 0x1F3524);
            // After a nonzero sub_0024DE38 result, the object's first word is read as a table. The
            // signed halfword at table + 48 is added to the object pointer to form register 4, and
            // the word at table + 52 is the target called with register 5 = 2 and register 6 =
            // 1008.
            sub_0024DE38(ctx, ram);
            bool b_1712 = (ctx->GetU64(2))==(ctx->GetU64(0));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(32)))));
            if (!b_1712) {
                ctx->SetS32(5, (int)(2));
                ctx->SetS32(6, (int)(1008));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4))))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3))+(48)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3))+(52)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(32)))));
                uint t_0040a4b0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1F354C);
                // For example, a halfword of -8 passes the object pointer minus 8.
                ctx->SetS32(4, (int)((ctx->GetS32(3))+(ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(t_0040a4b0, ctx, ram);
                bool b_1737 = (ctx->GetU64(2))==(ctx->GetU64(0));
                ctx->SetS32(2, (int)(102));
                // A nonzero result marks the stage slot 1 and returns 102. A zero result clears
                // both flags.
                if (!b_1737) {
                    Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(16))), (byte)(ctx->GetU32(22)));
                    goto L_001F3698;
                }
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
        }
        ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
        ctx->SetS32(4, (int)(1));
        // Stage three has a single dependent, obtained from sub_001EFB40(2, 631). Registers 3 and
        // 2 are preset to 2 and 3 for the comparisons.
        ctx->SetS32(3, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
        bool b_1766 = !((ctx->GetU64(3))==(ctx->GetU64(4)));
        ctx->SetS32(4, (int)(2));
        if (!b_1766) {
            ctx->SetU64(31, 0x1F3580);
            ctx->SetS32(5, (int)(631));
            sub_001EFB40(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(2))+(ctx->GetU64(0)));
            ctx->SetS32(3, (int)(2));
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
            ctx->SetS32(4, (int)(((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)))))));
            bool b_1789 = !((ctx->GetU64(4))==(ctx->GetU64(3)));
            ctx->SetS32(2, (int)(3));
            // A dependent at 2 goes through sub_001B47A0 with 631, is set to 3, and the method
            // returns 103.
            if (!b_1789) {
                ctx->SetU64(31, 0x1F35A0);
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetS32(5, (int)(631));
                ctx->SetU64(31, 0x1F35B0);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_1810 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(3));
                if (!b_1810) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_1813 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_1813) {
                        ctx->SetU64(31, 0x1F35D0);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F35D8);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F35EC);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(3));
                }
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(18))));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(103));
                goto L_001F3698;
            }
            // A dependent that is not 3 clears both flags.
            bool b_1849 = (ctx->GetU64(4))==(ctx->GetU64(2));
            if (!b_1849) {
                ctx->SetU64(22, (ctx->GetU64(0))+(ctx->GetU64(0)));
                ctx->SetU64(30, (ctx->GetU64(0))+(ctx->GetU64(0)));
            }
            // When the flags survive, sub_001B47A0 runs with id 63 from sp+36 and the stage byte
            // is set to 3. Unlike the earlier stages, this path does not return early.
            bool b_1858 = (ctx->GetU64(22))==(ctx->GetU64(0));
            if (!b_1858) {
                ctx->SetU64(31, 0x1F3620);
                sub_001DDD08(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29))+(36)))));
                ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                ctx->SetU64(31, 0x1F3630);
                ctx->SetU64(6, (ctx->GetU64(0))+(ctx->GetU64(0)));
                sub_001B47A0(ctx, ram);
                bool b_1882 = !((ctx->GetU64(2))==(ctx->GetU64(0)));
                ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
                if (!b_1882) {
                    ctx->SetS32(16, (int)(4784128));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    bool b_1886 = (ctx->GetU64(2))==(ctx->GetU64(0));
                    if (b_1886) {
                        ctx->SetU64(31, 0x1F3650);
                        ctx->SetS32(4, (int)(140));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x1F3658);
                        ctx->SetU64(4, (ctx->GetU64(2))+(ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, (int)(-147914752));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16))+(10540)))));
                    ctx->SetU64(31, 0x1F366C);
                    ctx->SetU64(5, (ctx->GetU64(5))|(2620));
                    sub_002737C8(ctx, ram);
                    // The stage address is recomputed because the calls above can change register
                    // 3.
                    ctx->SetS32(3, (int)((ctx->GetS32(20))+(ctx->GetS32(23))));
                }
                ctx->SetS32(2, (int)(3));
                Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3))), (byte)(ctx->GetU32(2)));
            }
        }
        // Register 30 is still 1 only when no stage cleared it. In that case the slot at the index
        // from sub_001EFB40(0, 6) is set to 3.
        bool b_1916 = (ctx->GetU64(30))==(ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(0))+(ctx->GetU64(0)));
        if (!b_1916) {
            ctx->SetU64(31, 0x1F3688);
            ctx->SetS32(5, (int)(6));
            sub_001EFB40(ctx, ram);
            ctx->SetS32(2, (int)((ctx->GetS32(20))+(ctx->GetS32(2))));
            ctx->SetS32(3, (int)(3));
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(2))), (byte)(ctx->GetU32(3)));
        }
        // Paths that reach the end return 0.
        ctx->SetU64(2, (ctx->GetU64(0))+(ctx->GetU64(0)));
        L_001F3698:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(192))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(176))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(160))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(144))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(128))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(112))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(96))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(80))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29))+(64))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29))+(48))));
        // Releases the 208-byte frame before handing the restored return address to the
        // dispatcher.
        ctx->SetS32(29, (int)((ctx->GetS32(29))+(208)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

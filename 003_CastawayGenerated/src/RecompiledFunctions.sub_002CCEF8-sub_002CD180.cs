#pragma warning disable CS8981

using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Numerics;

namespace Castaway.Generated;

/// <summary>
/// Each routine works on MIPS-style registers in ctx by index: 0 reads as zero, 29 is the stack
/// pointer, 31 the return address, 4 and 5 the first two arguments, 2 the return value, and 16 to
/// 21 are preserved across calls.
/// </summary>
public static unsafe partial class RecompiledFunctions
{

    /// <summary>
    /// Clears twelve 16-byte slots starting at a0+4 and stores a1 in a global word. It then calls
    /// sub_002E8E60 with a0 = -1 and keeps the result at a0+0. If that result is nonzero, a handler
    /// is attached to every slot, with the slots at +20 and +68 picking their handler by whether
    /// the global equals 3. Returns a0 in v0.
    /// </summary>
    public static void sub_002CCEF8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, return before the frame is built so the stack
        // pointer is left unchanged.
        if (RuntimeDispatcher.CheckEntry(2936568, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(3, 11);
        // s0, s1 and ra are saved because this routine overwrites them and makes calls. They are
        // restored at the end in the same frame layout.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // `daddu s0,a0,zero` mapped to unsigned, though there might be a better cast
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (*ctx).GetS32(16) + 4);
        (*ctx).SetS32(17, 4849664);
        (*ctx).SetS32(4, -1);
        // The loop clears words +0, +4 and +8 of each slot and leaves word +12 alone. That word is
        // written only when a handler is attached.
        bool branchTaken_002CCF40;
        do
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0, (*ctx).GetU32(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8, (*ctx).GetU32(0));
            // The test uses v1 after the decrement, against a0 = -1. From 11 the loop runs 12
            // times and covers slots at s0+4 through s0+180. v0 advances by 16 after the test, as
            // the branch delay slot does.
            branchTaken_002CCF40 = (*ctx).GetU64(3) != (*ctx).GetU64(4);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
        } while (branchTaken_002CCF40);
        (*ctx).SetU64(31, 2936640);
        // The address is s1 + 4294941752 in 32-bit unsigned arithmetic, so it wraps to s1 - 25544,
        // that is 4849664 - 25544 = 4824120. a1 is stored here because it does not survive the
        // calls below.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4294941752, (*ctx).GetU32(5));
        // a0 still holds -1 from the loop bound, and a1 still holds the caller's second argument.
        sub_002E8E60(ctx, ram);
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // `daddu v1,v0,zero` mapped to unsigned, though there might be a better cast
        (*ctx).SetS32(5, (*ctx).GetS32(16) + 4);
        (*ctx).SetS32(2, 2949120);
        // The result is stored before the zero test, so +0 is always set, even to zero. Every
        // later block reads +0 and skips its slot when it is zero.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(3));
        // The condition is taken before v0 is overwritten with the handler address.
        bool branchTaken_002CCFA8 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -13248);
        if (!branchTaken_002CCFA8)
        {
            // Slot layout on attach: +0 gets the object's +0 value, +12 gets the handler, then
            // sub_002CCD48 is called with the slot address.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(3));
            (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0)); // `daddu a0,a1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2936680);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294941752));
        (*ctx).SetS32(2, 3);
        // The mode is re-read from the global word instead of from a1. v0 = 3014656 is set before
        // the test, so the else path adds its offset to that base.
        bool branchTaken_002CCFD4 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
        (*ctx).SetS32(2, 3014656);
        if (!branchTaken_002CCFD4)
        {
            (*ctx).SetS32(2, 3014656);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16616);
            // From here on, each block re-reads s0+0 because v1 and a0 do not survive
            // sub_002CCD48.
            bool branchTaken_002CCFF0 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 20);
            if (!branchTaken_002CCFF0)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(4));
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
                (*ctx).SetU64(31, 2936732);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
                sub_002CCD48(ctx, ram);
            }
        }
        else
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16680);
            bool branchTaken_002CD02C = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 20);
            if (!branchTaken_002CD02C)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(4));
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
                (*ctx).SetU64(31, 2936772);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
                sub_002CCD48(ctx, ram);
            }
        }
        (*ctx).SetS32(2, 2949120);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -13528);
        bool branchTaken_002CD05C = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 36);
        if (!branchTaken_002CD05C)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2936808);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 16808);
        bool branchTaken_002CD08C = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 52);
        if (!branchTaken_002CD08C)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 52, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2936844);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294941752));
        (*ctx).SetS32(2, 3);
        // This second mode check reads the global again after the earlier calls, so it sees any
        // value they stored there.
        bool branchTaken_002CD0B2 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
        (*ctx).SetS32(2, 2949120);
        // With mode 3, the slot at +68 gets 3014656 + 16504. Otherwise it gets 2949120 - 13728,
        // built on the v0 set before the test.
        if (!branchTaken_002CD0B2)
        {
            (*ctx).SetS32(2, 3014656);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16504);
            bool branchTaken_002CD0C8 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 68);
            if (!branchTaken_002CD0C8)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68, (*ctx).GetU32(4));
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
                (*ctx).SetU64(31, 2936896);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
                sub_002CCD48(ctx, ram);
            }
        }
        else
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -13728);
            bool branchTaken_002CD100 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 68);
            if (!branchTaken_002CD100)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68, (*ctx).GetU32(4));
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
                (*ctx).SetU64(31, 2936936);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
                sub_002CCD48(ctx, ram);
            }
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 16872);
        bool branchTaken_002CD168 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 84);
        if (!branchTaken_002CD168)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 84, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2936972);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 17064);
        bool branchTaken_002CD198 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 100);
        if (!branchTaken_002CD198)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 100, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2937008);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 17272);
        bool branchTaken_002CD1C8 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 116);
        if (!branchTaken_002CD1C8)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2937044);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 17464);
        bool branchTaken_002CD1F8 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 132);
        if (!branchTaken_002CD1F8)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2937080);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 17656);
        bool branchTaken_002CD228 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 148);
        if (!branchTaken_002CD228)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 148, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2937116);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 17848);
        bool branchTaken_002CD258 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 164);
        if (!branchTaken_002CD258)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 164, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2937152);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetS32(2, 3014656);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 18040);
        bool branchTaken_002CD288 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 180);
        if (!branchTaken_002CD288)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 180, (*ctx).GetU32(4));
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0)); // `daddu a0,v1,zero` mapped to unsigned, though there might be a better cast
            (*ctx).SetU64(31, 2937188);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12, (*ctx).GetU32(2));
            sub_002CCD48(ctx, ram);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // `daddu v0,s0,zero` mapped to unsigned, though there might be a better cast
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // v0 was set to s0 above, so the caller gets the object pointer back. ra was reloaded from
        // the frame just before this.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Initialises the object at a0. It zeroes scalar fields, sets +20 = 1 and +24 = -1, and stores
    /// a constant at +144. It prepares the sub-fields at +44 through +60 and the sub-object at
    /// +148, then zeroes +312 and +320. Returns a0 in v0.
    /// </summary>
    public static void sub_002CD180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2937216, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        (*ctx).SetS32(2, 5046272);
        // s0 to s5 and ra are saved at full 128-bit width because all of them are overwritten
        // here.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(16));
        (*ctx).SetS32(3, -1);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // `daddu s0,a0,zero` mapped to unsigned, though there might be a better cast
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(18));
        (*ctx).SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(19));
        (*ctx).SetS32(18, (*ctx).GetS32(16) + 44);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(20));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -6512);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(21));
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // `daddu a0,s2,zero` mapped to unsigned, though there might be a better cast
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        (*ctx).SetS32(19, (*ctx).GetS32(16) + 52);
        // Offsets 0 to 40 are written in full. Those not zeroed here, +20 and +24, get nonzero
        // defaults just below.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(0));
        (*ctx).SetS32(20, (*ctx).GetS32(16) + 56);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(0));
        (*ctx).SetS32(21, (*ctx).GetS32(16) + 60);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40, (*ctx).GetU32(0));
        // v1 is -1 and a1 is 1, both loaded earlier in the frame setup.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(5));
        (*ctx).SetU64(31, 2937340);
        // v0 is 5046272 - 6512, built in two steps across the saves above.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 144, (*ctx).GetU32(2));
        // sub_00261588 is called on +44, +48, +52, +56 and +60 in turn. The pointers to +44, +52,
        // +56 and +60 live in s2 to s5 so they survive these calls.
        sub_00261588(ctx, ram);
        (*ctx).SetU64(31, 2937348);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 48);
        sub_00261588(ctx, ram);
        (*ctx).SetU64(31, 2937356);
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // `daddu a0,s3,zero` mapped to unsigned, though there might be a better cast
        sub_00261588(ctx, ram);
        (*ctx).SetU64(31, 2937364);
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // `daddu a0,s4,zero` mapped to unsigned, though there might be a better cast
        sub_00261588(ctx, ram);
        (*ctx).SetU64(31, 2937372);
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0)); // `daddu a0,s5,zero` mapped to unsigned, though there might be a better cast
        sub_00261588(ctx, ram);
        (*ctx).SetS32(17, 5046272);
        // The constant in s1 (5046272 - 1896) is built between these stores. It survives later
        // calls because s1 is callee-saved.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64, (*ctx).GetU32(0));
        (*ctx).SetS32(17, (*ctx).GetS32(17) + -1896);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72, (*ctx).GetU32(0));
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // `daddu a0,s2,zero` mapped to unsigned, though there might be a better cast
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 76, (*ctx).GetU32(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // `daddu a1,s1,zero` mapped to unsigned, though there might be a better cast
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 80, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 84, (*ctx).GetU32(0));
        // The word at +88 is cleared as two 16-bit halves, at +88 and +90.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 88, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 90, (ushort)(*ctx).GetU32(0));
        // Only every other word from +92 to +132 is zeroed. +96, +104, +112, +120 and +128 are not
        // written here.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 100, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 108, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(0));
        (*ctx).SetU64(31, 2937448);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 124, (*ctx).GetU32(0));
        // sub_00261738 is called with a1 = s1 on +44, +52, +56 and +60. The field at +48 is passed
        // only to sub_00261588.
        sub_00261738(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0)); // `daddu a0,s3,zero` mapped to unsigned, though there might be a better cast
        (*ctx).SetU64(31, 2937460);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // `daddu a1,s1,zero` mapped to unsigned, though there might be a better cast
        sub_00261738(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0)); // `daddu a0,s4,zero` mapped to unsigned, though there might be a better cast
        (*ctx).SetU64(31, 2937472);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // `daddu a1,s1,zero` mapped to unsigned, though there might be a better cast
        sub_00261738(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // `daddu a1,s1,zero` mapped to unsigned, though there might be a better cast
        (*ctx).SetU64(31, 2937484);
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0)); // `daddu a0,s5,zero` mapped to unsigned, though there might be a better cast
        sub_00261738(ctx, ram);
        (*ctx).SetU64(31, 2937492);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 148);
        // The sub-object at +148 is prepared after all the fields before it are set.
        sub_00272230(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // `daddu v0,s0,zero` mapped to unsigned, though there might be a better cast
        // These stores come after sub_00272230 returns, so they override anything that call leaves
        // at +312 or +320.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 312, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 320, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // v0 holds the object pointer for the caller.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

} // class

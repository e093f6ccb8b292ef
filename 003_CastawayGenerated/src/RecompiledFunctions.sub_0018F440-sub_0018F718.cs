/*
 * Two routines work on a structure whose address arrives in register 4, with a slot number in
 * register 5. The first one acts only when the structure's word at +536 is set and the slot's flag
 * word at +540+slot·4 is clear. It then gets three values, one for each selector 0, 1 and 2, from
 * sub_001981C8 or sub_00198280, picked by the mode word at +0 being 2 or 3. Only if all three are
 * nonzero does it call the second routine, which frees the slot's entries at +396, +380, +388 and
 * +524 in that order and clears its record words and flag. The first routine then fills the slot's
 * 60-byte record, passes the stored values to sub_004128A0, sets the slot flag to 1 and clears
 * +536.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using C = Castaway.Core.CpuContext;
using M = Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>FUN_0018F440</summary>
    public static void sub_0018F440(C* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0018F440, ctx, ram)) return;
        // Reserves 160 bytes of stack. Registers 16–23 are saved as 128-bit values at +32..+144
        // and register 31 at +16. The restore code at the end reads the same offsets, so the two
        // layouts must match.
        C.SetS32(ctx,29,C.GetS32(ctx,29)+-160);
        M.Write128(ctx,ram,C.GetU32(ctx,29)+144u,C.GetVec(ctx,16));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+112u,C.GetVec(ctx,18));
        // Register 16 keeps the structure base for the whole routine, and register 18 (set below)
        // keeps the slot number, so both survive the calls.
        C.SetU64(ctx,16,C.GetU64(ctx,4)+C.GetU64(ctx,0));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+128u,C.GetVec(ctx,17));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+96u,C.GetVec(ctx,19));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+80u,C.GetVec(ctx,20));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+64u,C.GetVec(ctx,21));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+48u,C.GetVec(ctx,22));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+32u,C.GetVec(ctx,23));
        M.Write64(ctx,ram,C.GetU32(ctx,29)+16u,C.GetU64(ctx,31));
        // A zero word at +536 skips all work, and execution falls through to the register restore
        // without touching the slot.
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+536u));
        bool c=C.GetU64(ctx,2)==C.GetU64(ctx,0);
        C.SetU64(ctx,18,C.GetU64(ctx,5)+C.GetU64(ctx,0));
        if(!c)
        {
        // Register 22 gets base+540 and register 23 gets slot·4. Their sum addresses the slot's
        // flag word at the end, e.g. slot 3 gives base+552.
        C.SetS32(ctx,3,C.GetS32(ctx,16)+540);
        C.SetS32(ctx,2,(int)C.GetU32(ctx,18)<<2);
        C.SetU64(ctx,22,C.GetU64(ctx,3)+C.GetU64(ctx,0));
        C.SetS32(ctx,3,C.GetS32(ctx,3)+C.GetS32(ctx,2));
        C.SetS32(ctx,4,(int)M.Read32(ctx,ram,C.GetU32(ctx,3)));
        // A nonzero flag means this slot is already filled, so everything is skipped.
        bool d=!(C.GetU64(ctx,4)==C.GetU64(ctx,0));
        C.SetU64(ctx,23,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(!d)
        {
        // The mode word at +0 picks the source. Mode 2 uses the count at +8 with sub_001981C8, and
        // mode 3 uses the count at +12 with sub_00198280. Any other mode leaves the result at 0,
        // which later ends the routine.
        C.SetS32(ctx,3,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        C.SetS32(ctx,2,2);
        bool e=C.GetU64(ctx,3)==C.GetU64(ctx,2);
        C.SetS32(ctx,2,3);
        if(!e)
        {
        bool f=C.GetU64(ctx,3)==C.GetU64(ctx,2);
        C.SetU64(ctx,21,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        if(f){goto L0;}
        // Mode is neither 2 nor 3, so register 21 stays 0. Register 2 is reset to 2 because L3
        // compares the mode in register 3 against it.
        int g=1;
        C.SetS32(ctx,2,2);
        if(g!=0){goto L3;}
        }
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+8u));
        C.SetS32(ctx,5,C.GetS32(ctx,2)+1);
        // Unsigned test that the stored count plus one is below 8. For example, a stored 6 gives 7
        // and the call is made, while a stored 7 gives 8 and L1 forces the result to 0.
        C.SetU64(ctx,3,(ulong)((C.GetU64(ctx,5)<8ul)?1:0));
        bool h=C.GetU64(ctx,3)==C.GetU64(ctx,0);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        if(h){goto L1;}
        // Register 31 is set to the address after the call, where the callee's return through the
        // dispatcher resumes. Register 4 carries the base, register 5 the count plus one, and
        // register 6 the selector, which is 0 on this pass.
        C.SetU64(ctx,31,1635536ul);
        C.SetU64(ctx,6,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        sub_001981C8(ctx,ram);
        int i=1;
        // The call's result in register 2 becomes the first value, kept in register 21.
        C.SetU64(ctx,21,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(i!=0){goto L2;}
        L0:;
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+12u));
        C.SetS32(ctx,5,C.GetS32(ctx,2)+1);
        C.SetU64(ctx,3,(ulong)((C.GetU64(ctx,5)<8ul)?1:0));
        bool j=C.GetU64(ctx,3)==C.GetU64(ctx,0);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        if(!j)
        {
        C.SetU64(ctx,31,1635572ul);
        C.SetU64(ctx,6,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        sub_00198280(ctx,ram);
        int k=1;
        C.SetU64(ctx,21,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(k!=0){goto L2;}
        }
        L1:;
        C.SetU64(ctx,21,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        L2:;
        // Second pass, using selector 1 and keeping its result in register 20. The mode is read
        // again because register 3 was reused for the count test.
        C.SetS32(ctx,3,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        C.SetS32(ctx,2,2);
        L3:;
        bool l=C.GetU64(ctx,3)==C.GetU64(ctx,2);
        C.SetS32(ctx,2,3);
        if(!l)
        {
        bool m=C.GetU64(ctx,3)==C.GetU64(ctx,2);
        C.SetU64(ctx,20,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        if(m){goto L4;}
        // Mode is neither 2 nor 3, so register 20 stays 0 and the mode is reloaded into register 3
        // for the third pass at L7.
        int n=1;
        C.SetS32(ctx,3,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        if(n!=0){goto L7;}
        }
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+8u));
        C.SetS32(ctx,5,C.GetS32(ctx,2)+1);
        C.SetU64(ctx,3,(ulong)((C.GetU64(ctx,5)<8ul)?1:0));
        bool o=C.GetU64(ctx,3)==C.GetU64(ctx,0);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        if(o){goto L5;}
        C.SetU64(ctx,31,1635644ul);
        C.SetS32(ctx,6,1);
        sub_001981C8(ctx,ram);
        int p=1;
        C.SetU64(ctx,20,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(p!=0){goto L6;}
        L4:;
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+12u));
        C.SetS32(ctx,5,C.GetS32(ctx,2)+1);
        C.SetU64(ctx,3,(ulong)((C.GetU64(ctx,5)<8ul)?1:0));
        bool q=C.GetU64(ctx,3)==C.GetU64(ctx,0);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        if(!q)
        {
        C.SetU64(ctx,31,1635680ul);
        C.SetS32(ctx,6,1);
        sub_00198280(ctx,ram);
        int r=1;
        C.SetU64(ctx,20,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(r!=0){goto L6;}
        }
        L5:;
        C.SetU64(ctx,20,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        L6:;
        // Third pass, using selector 2 and keeping its result in register 17.
        C.SetS32(ctx,3,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        L7:;
        C.SetS32(ctx,2,2);
        bool s=C.GetU64(ctx,3)==C.GetU64(ctx,2);
        C.SetS32(ctx,2,3);
        if(!s)
        {
        bool t=C.GetU64(ctx,3)==C.GetU64(ctx,2);
        C.SetU64(ctx,17,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        if(t){goto L8;}
        // Other modes leave register 17 at 0 and jump straight to the checks at L10.
        goto L10;
        }
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+8u));
        C.SetS32(ctx,5,C.GetS32(ctx,2)+1);
        C.SetU64(ctx,3,(ulong)((C.GetU64(ctx,5)<8ul)?1:0));
        bool u=C.GetU64(ctx,3)==C.GetU64(ctx,0);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        if(u){goto L9;}
        C.SetU64(ctx,31,1635752ul);
        C.SetS32(ctx,6,2);
        sub_001981C8(ctx,ram);
        int v=1;
        C.SetU64(ctx,17,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(v!=0){goto L10;}
        L8:;
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)+12u));
        C.SetS32(ctx,5,C.GetS32(ctx,2)+1);
        C.SetU64(ctx,3,(ulong)((C.GetU64(ctx,5)<8ul)?1:0));
        bool w=C.GetU64(ctx,3)==C.GetU64(ctx,0);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        if(!w)
        {
        C.SetU64(ctx,31,1635788ul);
        C.SetS32(ctx,6,2);
        sub_00198280(ctx,ram);
        int x=1;
        C.SetU64(ctx,17,C.GetU64(ctx,2)+C.GetU64(ctx,0));
        if(x!=0){goto L10;}
        }
        L9:;
        C.SetU64(ctx,17,C.GetU64(ctx,0)+C.GetU64(ctx,0));
        L10:;
        // A zero among the three values ends the routine without calling sub_0018F718 or touching
        // the slot. Register 16 is reloaded here because the shared restore at L11 begins after
        // that reload.
        if(C.GetU64(ctx,21)==C.GetU64(ctx,0))
        {
        C.SetVec(ctx,16,M.Read128(ctx,ram,C.GetU32(ctx,29)+144u));
        goto L11;
        }
        if(C.GetU64(ctx,20)==C.GetU64(ctx,0))
        {
        C.SetVec(ctx,16,M.Read128(ctx,ram,C.GetU32(ctx,29)+144u));
        goto L11;
        }
        bool y=C.GetU64(ctx,17)==C.GetU64(ctx,0);
        // Register 5 gets the slot number before the branch so it is the second argument to
        // sub_0018F718.
        C.SetU64(ctx,5,C.GetU64(ctx,18)+C.GetU64(ctx,0));
        if(!y)
        {
        C.SetU64(ctx,31,1635832ul);
        C.SetU64(ctx,4,C.GetU64(ctx,16)+C.GetU64(ctx,0));
        // Frees what the slot held before the new values are stored.
        sub_0018F718(ctx,ram);
        C.SetS32(ctx,2,60);
        C.SetS32(ctx,1,1065353216);
        C.SetFpuBits(ctx,0,C.GetU32(ctx,1));
        // Each slot's record is 60 bytes starting at base+404. For example, slot 2 gives offset
        // 120, so the words written below fall in base+524 through base+571.
        long b=(long)C.GetS32(ctx,18)*(long)C.GetS32(ctx,2);
        // LO and HI receive the low and high product words as the MIPS multiply leaves them.
        ctx->LO=(ulong)(int)b;ctx->HI=(ulong)(int)(b>>32);
        C.SetS32(ctx,2,(int)b);
        C.SetS32(ctx,5,C.GetS32(ctx,16)+444);
        // The bit pattern from register 1 is written to sp+0, +4 and +8 so it can be copied as one
        // 12-byte group.
        M.Write32(ctx,ram,C.GetU32(ctx,29)+0u,C.GetFpuBits(ctx,0));
        C.SetS32(ctx,6,C.GetS32(ctx,16)+448);
        M.Write32(ctx,ram,C.GetU32(ctx,29)+8u,C.GetFpuBits(ctx,0));
        C.SetS32(ctx,4,C.GetS32(ctx,16)+440);
        M.Write32(ctx,ram,C.GetU32(ctx,29)+4u,C.GetFpuBits(ctx,0));
        // The Left/Right pair loads the eight bytes at sp+0..+7 into register 7 whatever the
        // alignment, and the word at sp+8 supplies the last four. Together they copy sp+0..+11 to
        // record bytes +24..+35, at base+428+slot·60.
        M.LoadDoubleLeft(ctx,ram,7,C.GetU32(ctx,29)+7u);
        M.LoadDoubleRight(ctx,ram,7,C.GetU32(ctx,29)+0u);
        C.SetS32(ctx,8,(int)M.Read32(ctx,ram,C.GetU32(ctx,29)+8u));
        C.SetS32(ctx,3,C.GetS32(ctx,2)+C.GetS32(ctx,16));
        C.SetS32(ctx,4,C.GetS32(ctx,4)+C.GetS32(ctx,2));
        M.StoreDoubleLeft(ctx,ram,7,C.GetU32(ctx,3)+435u);
        M.StoreDoubleRight(ctx,ram,7,C.GetU32(ctx,3)+428u);
        M.Write32(ctx,ram,C.GetU32(ctx,3)+436u,C.GetU32(ctx,8));
        C.SetS32(ctx,18,C.GetS32(ctx,5)+C.GetS32(ctx,2));
        // The scratch words are zeroed, and the same 12-byte copy then clears record bytes
        // +12..+23 (base+416) and +0..+11 (base+404).
        M.Write32(ctx,ram,C.GetU32(ctx,29)+8u,C.GetU32(ctx,0));
        C.SetS32(ctx,19,C.GetS32(ctx,6)+C.GetS32(ctx,2));
        M.Write32(ctx,ram,C.GetU32(ctx,29)+4u,C.GetU32(ctx,0));
        M.Write32(ctx,ram,C.GetU32(ctx,29)+0u,C.GetU32(ctx,0));
        M.LoadDoubleLeft(ctx,ram,2,C.GetU32(ctx,29)+7u);
        M.LoadDoubleRight(ctx,ram,2,C.GetU32(ctx,29)+0u);
        C.SetS32(ctx,5,(int)M.Read32(ctx,ram,C.GetU32(ctx,29)+8u));
        M.StoreDoubleLeft(ctx,ram,2,C.GetU32(ctx,3)+423u);
        M.StoreDoubleRight(ctx,ram,2,C.GetU32(ctx,3)+416u);
        M.Write32(ctx,ram,C.GetU32(ctx,3)+424u,C.GetU32(ctx,5));
        M.Write32(ctx,ram,C.GetU32(ctx,29)+8u,C.GetU32(ctx,0));
        M.Write32(ctx,ram,C.GetU32(ctx,29)+4u,C.GetU32(ctx,0));
        M.Write32(ctx,ram,C.GetU32(ctx,29)+0u,C.GetU32(ctx,0));
        M.LoadDoubleLeft(ctx,ram,8,C.GetU32(ctx,29)+7u);
        M.LoadDoubleRight(ctx,ram,8,C.GetU32(ctx,29)+0u);
        C.SetS32(ctx,9,(int)M.Read32(ctx,ram,C.GetU32(ctx,29)+8u));
        M.StoreDoubleLeft(ctx,ram,8,C.GetU32(ctx,3)+411u);
        M.StoreDoubleRight(ctx,ram,8,C.GetU32(ctx,3)+404u);
        M.Write32(ctx,ram,C.GetU32(ctx,3)+412u,C.GetU32(ctx,9));
        // The three values go to the words at base+440, +444 and +448 of the slot's record, held
        // in registers 4, 18 and 19 after the slot offset is added.
        M.Write32(ctx,ram,C.GetU32(ctx,4),C.GetU32(ctx,21));
        M.Write32(ctx,ram,C.GetU32(ctx,18),C.GetU32(ctx,20));
        M.Write32(ctx,ram,C.GetU32(ctx,19),C.GetU32(ctx,17));
        // The first word is read back from memory and, when nonzero, passed as the second argument
        // to sub_004128A0. The first argument is formed by adding two constants in register 4.
        C.SetS32(ctx,5,(int)M.Read32(ctx,ram,C.GetU32(ctx,4)));
        if(C.GetU64(ctx,5)==C.GetU64(ctx,0))
        {
        C.SetS32(ctx,5,(int)M.Read32(ctx,ram,C.GetU32(ctx,18)));
        }
        else
        {
        C.SetS32(ctx,4,5767168);
        C.SetU64(ctx,31,1636020ul);
        C.SetS32(ctx,4,C.GetS32(ctx,4)+32008);
        sub_004128A0(ctx,ram);
        C.SetS32(ctx,5,(int)M.Read32(ctx,ram,C.GetU32(ctx,18)));
        }
        // The second value is always passed to sub_004128A0, with a different constant pair as the
        // first argument.
        C.SetS32(ctx,4,5832704);
        C.SetU64(ctx,31,1636036ul);
        C.SetS32(ctx,4,C.GetS32(ctx,4)+-16576);
        sub_004128A0(ctx,ram);
        // The third value is passed only when nonzero. Register 3 is set to the flag address on
        // both paths, and set again after the call.
        C.SetS32(ctx,5,(int)M.Read32(ctx,ram,C.GetU32(ctx,19)));
        bool z=C.GetU64(ctx,5)==C.GetU64(ctx,0);
        C.SetS32(ctx,3,C.GetS32(ctx,22)+C.GetS32(ctx,23));
        if(!z)
        {
        C.SetS32(ctx,4,5767168);
        C.SetU64(ctx,31,1636060ul);
        C.SetS32(ctx,4,C.GetS32(ctx,4)+21856);
        sub_004128A0(ctx,ram);
        C.SetS32(ctx,3,C.GetS32(ctx,22)+C.GetS32(ctx,23));
        }
        // Marks the slot filled so later runs skip it, then clears +536 so nothing happens until
        // that word is set again.
        C.SetS32(ctx,2,1);
        M.Write32(ctx,ram,C.GetU32(ctx,3),C.GetU32(ctx,2));
        M.Write32(ctx,ram,C.GetU32(ctx,16)+536u,C.GetU32(ctx,0));
        }
        }
        }
        // On a normal exit, register 16 is reloaded first. L11 then restores the other saved
        // registers and the stack pointer and returns through the dispatcher with register 31.
        C.SetVec(ctx,16,M.Read128(ctx,ram,C.GetU32(ctx,29)+144u));
        L11:;
        C.SetVec(ctx,17,M.Read128(ctx,ram,C.GetU32(ctx,29)+128u));
        C.SetVec(ctx,18,M.Read128(ctx,ram,C.GetU32(ctx,29)+112u));
        C.SetVec(ctx,19,M.Read128(ctx,ram,C.GetU32(ctx,29)+96u));
        C.SetVec(ctx,20,M.Read128(ctx,ram,C.GetU32(ctx,29)+80u));
        C.SetVec(ctx,21,M.Read128(ctx,ram,C.GetU32(ctx,29)+64u));
        C.SetVec(ctx,22,M.Read128(ctx,ram,C.GetU32(ctx,29)+48u));
        C.SetVec(ctx,23,M.Read128(ctx,ram,C.GetU32(ctx,29)+32u));
        C.SetU64(ctx,31,M.Read64(ctx,ram,C.GetU32(ctx,29)+16u));
        C.SetS32(ctx,29,C.GetS32(ctx,29)+160);
        RuntimeDispatcher.OnReturn(ctx,C.GetU32(ctx,31));
    }

    /// <summary>FUN_0018F718</summary>
    public static void sub_0018F718(C* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0018F718, ctx, ram)) return;
        // Reserves 80 bytes. Registers 16–19 and 31 are saved here and restored from the same
        // offsets.
        C.SetS32(ctx,29,C.GetS32(ctx,29)+-80);
        M.Write128(ctx,ram,C.GetU32(ctx,29)+32u,C.GetVec(ctx,18));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+16u,C.GetVec(ctx,19));
        // Register 18 holds the base and register 19 the slot. Register 17 becomes slot·4, the
        // index shared by the arrays at +396, +380, +388 and +524 and by the flag at +540.
        C.SetU64(ctx,18,C.GetU64(ctx,4)+C.GetU64(ctx,0));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+64u,C.GetVec(ctx,16));
        C.SetU64(ctx,19,C.GetU64(ctx,5)+C.GetU64(ctx,0));
        M.Write128(ctx,ram,C.GetU32(ctx,29)+48u,C.GetVec(ctx,17));
        M.Write64(ctx,ram,C.GetU32(ctx,29)+0u,C.GetU64(ctx,31));
        C.SetS32(ctx,17,(int)C.GetU32(ctx,19)<<2);
        C.SetS32(ctx,2,C.GetS32(ctx,18)+396);
        C.SetS32(ctx,16,C.GetS32(ctx,2)+C.GetS32(ctx,17));
        // A nonzero array entry is passed in register 4 to sub_004525B8 and then set to 0, while a
        // zero entry skips the call. Register 2 gets the next array's base before the branch, so
        // both paths continue with it.
        C.SetS32(ctx,4,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        bool c=C.GetU64(ctx,4)==C.GetU64(ctx,0);
        C.SetS32(ctx,2,C.GetS32(ctx,18)+380);
        if(!c)
        {
        C.SetU64(ctx,31,1636184ul);
        sub_004525B8(ctx,ram);
        M.Write32(ctx,ram,C.GetU32(ctx,16),C.GetU32(ctx,0));
        C.SetS32(ctx,2,C.GetS32(ctx,18)+380);
        }
        C.SetS32(ctx,16,C.GetS32(ctx,2)+C.GetS32(ctx,17));
        C.SetS32(ctx,4,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        bool d=C.GetU64(ctx,4)==C.GetU64(ctx,0);
        C.SetS32(ctx,2,C.GetS32(ctx,18)+388);
        if(!d)
        {
        C.SetU64(ctx,31,1636216ul);
        sub_004525B8(ctx,ram);
        M.Write32(ctx,ram,C.GetU32(ctx,16),C.GetU32(ctx,0));
        C.SetS32(ctx,2,C.GetS32(ctx,18)+388);
        }
        C.SetS32(ctx,16,C.GetS32(ctx,2)+C.GetS32(ctx,17));
        C.SetS32(ctx,4,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        bool e=C.GetU64(ctx,4)==C.GetU64(ctx,0);
        C.SetS32(ctx,2,C.GetS32(ctx,18)+524);
        if(!e)
        {
        C.SetU64(ctx,31,1636248ul);
        sub_004525B8(ctx,ram);
        M.Write32(ctx,ram,C.GetU32(ctx,16),C.GetU32(ctx,0));
        C.SetS32(ctx,2,C.GetS32(ctx,18)+524);
        }
        C.SetS32(ctx,16,C.GetS32(ctx,2)+C.GetS32(ctx,17));
        // The +524 entry is freed another way. The pointer at entry+20 leads to a halfword at +80,
        // which is sign-extended and added to the entry to form the first argument. It also leads
        // to a target address at +84, which is called through the dispatcher.
        C.SetS32(ctx,5,(int)M.Read32(ctx,ram,C.GetU32(ctx,16)));
        bool f=C.GetU64(ctx,5)==C.GetU64(ctx,0);
        C.SetS32(ctx,2,60);
        if(!f)
        {
        C.SetS32(ctx,2,(int)M.Read32(ctx,ram,C.GetU32(ctx,5)+20u));
        C.SetS32(ctx,4,(short)M.Read16(ctx,ram,C.GetU32(ctx,2)+80u));
        C.SetS32(ctx,3,(int)M.Read32(ctx,ram,C.GetU32(ctx,2)+84u));
        uint g=C.GetU32(ctx,3);
        C.SetU64(ctx,31,1636292ul);
        C.SetS32(ctx,4,C.GetS32(ctx,5)+C.GetS32(ctx,4));
        RuntimeDispatcher.CallIndirect(g,ctx,ram);
        M.Write32(ctx,ram,C.GetU32(ctx,16),C.GetU32(ctx,0));
        C.SetS32(ctx,2,60);
        }
        // Register 5 is computed while register 18 still holds the base, so the flag clear at
        // base+540+slot·4 works after the saved registers are restored between the remaining
        // stores.
        C.SetS32(ctx,5,C.GetS32(ctx,18)+C.GetS32(ctx,17));
        long b=(long)C.GetS32(ctx,19)*(long)C.GetS32(ctx,2);
        ctx->LO=(ulong)(int)b;ctx->HI=(ulong)(int)(b>>32);
        C.SetS32(ctx,2,(int)b);
        C.SetVec(ctx,16,M.Read128(ctx,ram,C.GetU32(ctx,29)+64u));
        C.SetVec(ctx,17,M.Read128(ctx,ram,C.GetU32(ctx,29)+48u));
        C.SetVec(ctx,19,M.Read128(ctx,ram,C.GetU32(ctx,29)+16u));
        C.SetU64(ctx,31,M.Read64(ctx,ram,C.GetU32(ctx,29)+0u));
        C.SetS32(ctx,3,C.GetS32(ctx,18)+C.GetS32(ctx,2));
        // Zeroes the three value words at +440, +444 and +448 of the slot's record. For example,
        // slot 1 clears base+500, +504 and +508.
        M.Write32(ctx,ram,C.GetU32(ctx,3)+448u,C.GetU32(ctx,0));
        C.SetU64(ctx,4,C.GetU64(ctx,3)+C.GetU64(ctx,0));
        M.Write32(ctx,ram,C.GetU32(ctx,4)+440u,C.GetU32(ctx,0));
        C.SetU64(ctx,2,C.GetU64(ctx,3)+C.GetU64(ctx,0));
        M.Write32(ctx,ram,C.GetU32(ctx,2)+444u,C.GetU32(ctx,0));
        C.SetVec(ctx,18,M.Read128(ctx,ram,C.GetU32(ctx,29)+32u));
        // Clears the slot's flag, so sub_0018F440 fills the slot again on its next run with +536
        // set.
        M.Write32(ctx,ram,C.GetU32(ctx,5)+540u,C.GetU32(ctx,0));
        C.SetS32(ctx,29,C.GetS32(ctx,29)+80);
        RuntimeDispatcher.OnReturn(ctx,C.GetU32(ctx,31));
    }

}

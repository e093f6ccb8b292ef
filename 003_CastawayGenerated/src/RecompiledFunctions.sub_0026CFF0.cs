using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS recompiled functions.
/// Do not edit.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function: sub_0026CFF0
    public static unsafe void sub_0026CFF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0026CFF0, ctx, ram)) return;
        unchecked
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
            (*ctx).SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
            (*ctx).SetS32(16, (*ctx).GetS32(2) + 19376);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
            (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 212u));
            (*ctx).SetS32(2, (*ctx).GetS32(3) >> 2);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            bool bit2Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!bit2Clear)
            {
                (*ctx).SetS32(2, (*ctx).GetS32(3) >> 3);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(20) + 19376);
                    goto StateChecked;
                }
                (*ctx).SetS32(2, (*ctx).GetS32(3) >> 1);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(20) + 19376);
                    goto StateChecked;
                }
                (*ctx).SetS32(2, 4849664);
                (*ctx).SetS32(5, 5767168);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1656u));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -19736);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 40u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44u));
                uint target1 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2543728ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 220u));
                (*ctx).SetS32(1, 1084227584);
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                bool condition = (*ctx).Cop1Condition;
                (*ctx).SetS32(2, 1);
                if (!condition)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(20) + 19376);
                    goto StateChecked;
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 212u));
                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 65522ul);
                (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 2ul);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 212u, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(16, (*ctx).GetS32(20) + 19376);
        StateChecked:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140u));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 112u));
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 4784128);
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 112u, (*ctx).GetU32(0));
                (*ctx).SetS32(2, 1);
                bool notOne = (*ctx).GetU64(3) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 5308416);
                if (!notOne)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 24u));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 32u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36u));
                    uint target2 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2543864ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    int taken1 = 1;
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                    if (taken1 != 0) goto RestoreSaved;
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20968u));
                bool flagZero = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(4, 4784128);
                if (!flagZero)
                {
                    (*ctx).SetS32(3, 42);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10504u));
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                        goto UpdateState;
                    }
                    (*ctx).SetS32(2, 50);
                    int taken2 = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 10504u, (*ctx).GetU32(2));
                    if (taken2 != 0) goto RestoreS0;
                }
                (*ctx).SetU64(31, 2543920ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_00349660(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            UpdateState:
                (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 2543936ul);
                (*ctx).SetS32(5, 8);
                sub_0026EDC8(ctx, ram);
                int taken3 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                if (taken3 != 0) goto RestoreSaved;
            }
            (*ctx).SetS32(3, 4784128);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10504u));
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 10508u));
            bool sameState = (*ctx).GetU64(5) == (*ctx).GetU64(7);
            (*ctx).SetU64(18, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!sameState)
            {
                (*ctx).SetS32(2, 1);
                bool notMode1 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 33);
                if (!notMode1)
                {
                    (*ctx).SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(5));
                    int taken4 = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 10512u, (*ctx).GetU32(7));
                    if (taken4 != 0) goto RestoreS0;
                }
                bool notMode33 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 34);
                if (!notMode33)
                {
                    (*ctx).SetS32(2, 5308416);
                    (*ctx).SetS32(3, 4784128);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428u));
                    (*ctx).SetS32(2, -1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 10512u, (*ctx).GetU32(7));
                    bool noHandler = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(5));
                    if (!noHandler)
                    {
                        (*ctx).SetU64(31, 2544040ul);
                        sub_00205048(ctx, ram);
                    }
                    if ((*ctx).GetS64(2) > 0L)
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 172u, (*ctx).GetU32(2));
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88u));
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                        goto RestoreSaved;
                    }
                    (*ctx).SetS32(4, 4980736);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2544076ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + -6032);
                    sub_0027BD98(ctx, ram);
                    (*ctx).SetU64(31, 2544084ul);
                    (*ctx).SetS32(4, 460);
                    sub_003C03B0(ctx, ram);
                    (*ctx).SetU64(31, 2544092ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_002A6230(ctx, ram);
                    int taken5 = 1;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 88u, (*ctx).GetU32(2));
                    if (taken5 != 0) goto RestoreS0;
                }
                bool notMode34 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 35);
                if (!notMode34)
                {
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88u));
                    (*ctx).SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 10512u, (*ctx).GetU32(7));
                    bool noObject1 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(5));
                    if (!noObject1)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132u));
                        (*ctx).SetS32(5, 3);
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        uint target3 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 2544152ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                    }
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 92u));
                    int taken6 = 1;
                    (*ctx).SetS32(5, 1);
                    if (taken6 != 0) goto ClearPending;
                }
                bool notMode35 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 10);
                if (notMode35) goto CheckMode10;
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88u));
                (*ctx).SetS32(2, 4784128);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 10512u, (*ctx).GetU32(7));
                bool noObject2 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(5));
                if (!noObject2)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132u));
                    (*ctx).SetS32(5, 3);
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                    uint target4 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2544216ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 92u));
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            ClearPending:
                (*ctx).SetU64(31, 2544232ul);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 88u, (*ctx).GetU32(0));
                sub_002E2848(ctx, ram);
                int taken7 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                if (taken7 != 0) goto RestoreSaved;
            CheckMode10:
                bool notMode10 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 50);
                if (!notMode10)
                {
                    (*ctx).SetS32(2, 4784128);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10500u));
                    bool noTarget1 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    if (!noTarget1)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 60u));
                        bool noLink1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (!noLink1)
                        {
                            int taken8 = 1;
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            if (taken8 != 0) goto Mode10LinkRead;
                        }
                        (*ctx).SetS32(2, -1);
                    Mode10LinkRead:
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(5, 1);
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 132u));
                            bool noChild1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                            if (noChild1) goto Mode10Resolved;
                            (*ctx).SetS32(5, 1);
                        }
                        int taken9 = 1;
                        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                        if (taken9 != 0) goto Mode10Resolved;
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                Mode10Resolved:
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10500u));
                        bool noPendingTarget = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                        if (noPendingTarget) goto RestoreSaved;
                        int taken10 = 1;
                        (*ctx).SetS32(5, 3);
                        if (taken10 != 0) goto ResetTarget;
                    }
                    (*ctx).SetU64(31, 2544360ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10500u));
                    sub_00270428(ctx, ram);
                    bool notReady1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 10508u));
                    if (notReady1) goto RestoreS0;
                    (*ctx).SetS32(16, (*ctx).GetS32(20) + 19376);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 10504u));
                    (*ctx).SetS32(2, 4784128);
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 92u));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 10512u, (*ctx).GetU32(3));
                    bool noObject3 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(4));
                    if (!noObject3)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132u));
                        (*ctx).SetS32(5, 3);
                        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                        uint target5 = (*ctx).GetU32(3);
                        (*ctx).SetU64(31, 2544420ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                        RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u, (*ctx).GetU32(0));
                    (*ctx).SetS32(5, 17);
                    (*ctx).SetU64(31, 2544436ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                    sub_0026EE10(ctx, ram);
                    int taken11 = 1;
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                    if (taken11 != 0) goto RestoreSaved;
                }
                bool notMode50 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetS32(2, 49);
                if (!notMode50)
                {
                    (*ctx).SetS32(2, 4784128);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10500u));
                    bool noTarget2 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    if (!noTarget2)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 60u));
                        bool noLink2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (!noLink2)
                        {
                            int taken12 = 1;
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            if (taken12 != 0) goto Mode50LinkRead;
                        }
                        (*ctx).SetS32(2, -1);
                    Mode50LinkRead:
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(5, 1);
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 132u));
                            bool noChild2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                            if (noChild2) goto Mode50Resolved;
                            (*ctx).SetS32(5, 1);
                        }
                        int taken13 = 1;
                        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                        if (taken13 != 0) goto Mode50Resolved;
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                Mode50Resolved:
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10500u));
                        goto CheckPendingTarget;
                    }
                    (*ctx).SetU64(31, 2544544ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10500u));
                    sub_00270428(ctx, ram);
                    bool notReady2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 10508u));
                    if (notReady2) goto RestoreS0;
                    (*ctx).SetS32(5, 4784128);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 10504u));
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 10512u, (*ctx).GetU32(3));
                    (*ctx).SetU64(31, 2544576ul);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(2));
                    sub_00271F38(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                    (*ctx).SetU64(31, 2544588ul);
                    (*ctx).SetS32(5, 16);
                    sub_0026EE10(ctx, ram);
                    int taken14 = 1;
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                    if (taken14 != 0) goto RestoreSaved;
                }
                bool notMode49 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                if (notMode49) goto RestoreSaved;
                (*ctx).SetS32(2, 4784128);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10500u));
                bool noTarget3 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (!noTarget3)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 60u));
                    bool noLink3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!noLink3)
                    {
                        int taken15 = 1;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        if (taken15 != 0) goto Mode49LinkRead;
                    }
                    (*ctx).SetS32(2, -1);
                Mode49LinkRead:
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(5, 1);
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 132u));
                        bool noChild3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                        if (noChild3) goto Mode49Resolved;
                        (*ctx).SetS32(5, 1);
                    }
                    int taken16 = 1;
                    (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                    if (taken16 != 0) goto Mode49Resolved;
                }
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Mode49Resolved:
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto AdvanceTarget;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10500u));
            CheckPendingTarget:
                bool noPending = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                if (noPending) goto RestoreSaved;
                (*ctx).SetS32(5, 2);
            ResetTarget:
                (*ctx).SetU64(31, 2544712ul);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_0026A170(ctx, ram);
                int taken17 = 1;
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
                if (taken17 != 0) goto RestoreSaved;
            AdvanceTarget:
                (*ctx).SetU64(31, 2544728ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 10500u));
                sub_00270428(ctx, ram);
                bool notReady3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 10508u));
                if (!notReady3)
                {
                    (*ctx).SetS32(5, 4784128);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 10504u));
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 10512u, (*ctx).GetU32(3));
                    (*ctx).SetU64(31, 2544760ul);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 10508u, (*ctx).GetU32(2));
                    sub_00271F38(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                    (*ctx).SetU64(31, 2544772ul);
                    (*ctx).SetS32(5, 10);
                    sub_0026EE10(ctx, ram);
                }
            }
        RestoreS0:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        RestoreSaved:
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}

/*
 * Runs one update step for the object passed in register 4, and only when bit 1 of that object's
 * first word is set. It walks the object's array of 208-byte records in up to two passes and calls
 * sub_003EE2E0 for each qualifying record, handing it three stack buffers: a three-float vector at
 * sp+0, another at sp+16, and a block at sp+32. The sp+0 vector is then scaled component-wise by
 * the vector at register 7, passed through up to three matrices written by helper calls, and added
 * into the vector at register 5. The sp+16 vector is added into the vector at register 6, and
 * sub_003DD0C0 finally receives the sp+32 block. All data moves through the shared CpuContext
 * registers and emulated RAM, so the save, call and restore order must stay as written.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The arguments arrive in registers 4 to 7 and are kept in saved registers across the calls:
    /// register 4 goes to 16, register 5 to 22, register 6 to 19, and register 7 to 21. Register 0
    /// is read as zero throughout, so adding it is a plain move and comparing against it is a zero
    /// test.
    /// </summary>
    public static void sub_003EDC78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before it touches the stack pointer,
        // any register or RAM, so the rest of the body does not run.
        if (RuntimeDispatcher.CheckEntry(0x003EDC78, ctx, ram)) { return; }
        { (ctx)->SetS32(29, (ctx)->GetS32(29) + unchecked((int)0xFFFFFEB0u)); }
        { (ctx)->SetS32(2, unchecked((int)0x004A0000u)); }
        // The frame is 336 bytes. Saved registers sit at sp+160 through sp+320. Everything below
        // sp+160 is scratch: the two vectors, the block at sp+32, a copy area at sp+48, a matrix
        // area at sp+64, and result areas at sp+128 and sp+144.
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 304u, (ctx)->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 256u, (ctx)->GetVec(19));
        { (ctx)->SetU64(16, (ctx)->GetU64(4) + (ctx)->GetU64(0)); }
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 224u, (ctx)->GetVec(21));
        { (ctx)->SetU64(19, (ctx)->GetU64(6) + (ctx)->GetU64(0)); }
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 208u, (ctx)->GetVec(22));
        { (ctx)->SetU64(21, (ctx)->GetU64(7) + (ctx)->GetU64(0)); }
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 288u, (ctx)->GetVec(17));
        { (ctx)->SetU64(22, (ctx)->GetU64(5) + (ctx)->GetU64(0)); }
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 272u, (ctx)->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 240u, (ctx)->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 192u, (ctx)->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 176u, (ctx)->GetVec(30));
        // Register 31 is saved here because every call below loads a new value into it first. The
        // copy restored from sp+160 is the value OnReturn receives at the end.
        Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29) + 160u, (ctx)->GetU64(31));
        // FPU register 20 is saved because the body later overwrites it with 0.0 and uses it as
        // the comparison constant for the zero tests.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 320u, (ctx)->GetFpuBits(20));
        { (ctx)->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 0xFFFFFDB8u))); }
        { (ctx)->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16)))); }
        { (ctx)->SetS32(3, (ctx)->GetS32(3) >> 1); }
        { (ctx)->SetU64(3, (ctx)->GetU64(3) & 1UL); }
        // The flag is (word >> 1) & 1. For example, a word of 6 gives 1 and the body runs, while 5
        // gives 0 and the method goes straight to the epilogue. The mask makes the arithmetic
        // shift's sign fill irrelevant.
        bool b = ((ctx)->GetU64(3) == (ctx)->GetU64(0));
        // The global word is copied into the object's +48 field before the branch, so this store
        // happens whether or not the bit is set.
        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 48u, (ctx)->GetU32(4));
        if (!(b))
        {
            // These stores zero the two three-float vectors at sp+0 and sp+16 and the first two
            // words of the block at sp+32, so the record loop starts from empty buffers.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8u, (ctx)->GetU32(0));
            { (ctx)->SetS32(4, (ctx)->GetS32(29) + 32); }
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 4u, (ctx)->GetU32(0));
            { (ctx)->SetS32(3, 1); }
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU32(0));
            { (ctx)->SetU64(23, (ctx)->GetU64(4) + (ctx)->GetU64(0)); }
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 24u, (ctx)->GetU32(0));
            { (ctx)->SetU64(20, (ctx)->GetU64(0) + (ctx)->GetU64(0)); }
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 20u, (ctx)->GetU32(0));
            { (ctx)->SetU64(17, (ctx)->GetU64(0) + (ctx)->GetU64(0)); }
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 16u, (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 36u, (ctx)->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 32u, (ctx)->GetU32(0));
            { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 72u))); }
            // Register 4 holds sp+32 at this point, so this stores 1 into the third word of the
            // block at sp+40. The block reaches sub_003DD0C0 later with that word still 1 unless a
            // helper changes it.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(4) + 8u, (ctx)->GetU32(3));
            // The record count is read from +72 as a signed word. A zero or negative count skips
            // the first pass.
            bool c = ((ctx)->GetS64(2) <= 0L);
            // The object's +4 field is cleared before the passes begin.
            Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 4u, (ctx)->GetU32(0));
            if (!(c))
            {
                { (ctx)->SetS32(30, -1); }
                { (ctx)->SetU64(18, (ctx)->GetU64(0) + (ctx)->GetU64(0)); }
                bool e;
                // First pass. Register 17 counts records and register 18 is the byte offset from
                // the array base at +76. The offset grows by 208 at the end of every iteration, so
                // record 2 is read at base+416.
                do
                {
                    { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 76u))); }
                    { (ctx)->SetS32(5, (ctx)->GetS32(18) + (ctx)->GetS32(2)); }
                    { (ctx)->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 196u))); }
                    { (ctx)->SetS32(2, 1); }
                    // Only records whose +196 word equals 1 are considered. All others just reload
                    // the count.
                    if (!((ctx)->GetU64(3) == (ctx)->GetU64(2)))
                    {
                        { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 72u))); }
                    }
                    else
                    {
                        { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 132u))); }
                        // A qualifying record with -1 at +132 goes to the helper now. Any other
                        // value sets register 20 to 1, which requests the second pass.
                        if (!((ctx)->GetU64(2) == (ctx)->GetU64(30)))
                        {
                            { (ctx)->SetS32(20, 1); }
                        }
                        else
                        {
                            { (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0)); }
                            { (ctx)->SetU64(6, (ctx)->GetU64(29) + (ctx)->GetU64(0)); }
                            { (ctx)->SetS32(7, (ctx)->GetS32(29) + 16); }
                            { (ctx)->SetU64(31, 4119896UL); }
                            { (ctx)->SetU64(8, (ctx)->GetU64(23) + (ctx)->GetU64(0)); }
                            // The helper receives the object in register 4, the record pointer
                            // still in register 5, sp in register 6, sp+16 in register 7, and
                            // sp+32 in register 8.
                            sub_003EE2E0(ctx, ram);
                        }
                        { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 72u))); }
                    }
                    { (ctx)->SetS32(17, (ctx)->GetS32(17) + 1); }
                    { (ctx)->SetU64(2, (ulong)((ctx)->GetS64(17) < (ctx)->GetS64(2) ? 1 : 0)); }
                    // The count is reread from +72 after each record, including after a helper
                    // call, so the loop bound is whatever the field holds at that moment.
                    e = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                    { (ctx)->SetS32(18, (ctx)->GetS32(18) + 208); }
                } while (e);
            }
            { (ctx)->SetS32(2, 1); }
            // The second pass runs only if the first pass found a qualifying record whose +132
            // word was not -1.
            if ((ctx)->GetU64(20) == (ctx)->GetU64(2))
            {
                { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 72u))); }
                // Register 17 is reset to zero before the count test, so the index starts at 0
                // even if the loop is skipped.
                bool f = ((ctx)->GetS64(2) <= 0L);
                { (ctx)->SetU64(17, (ctx)->GetU64(0) + (ctx)->GetU64(0)); }
                if (!(f))
                {
                    { (ctx)->SetS32(30, 1); }
                    { (ctx)->SetS32(20, -1); }
                    { (ctx)->SetU64(18, (ctx)->GetU64(0) + (ctx)->GetU64(0)); }
                    bool h;
                    // The second pass keeps 1 in register 30 for the +196 test and -1 in register
                    // 20 for the +132 test. In these iterations, register 18 starts again at
                    // offset 0.
                    do
                    {
                        { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 76u))); }
                        { (ctx)->SetS32(5, (ctx)->GetS32(18) + (ctx)->GetS32(2)); }
                        { (ctx)->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 196u))); }
                        if (!((ctx)->GetU64(3) == (ctx)->GetU64(30)))
                        {
                            { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 72u))); }
                        }
                        else
                        {
                            { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 132u))); }
                            bool g = ((ctx)->GetU64(2) == (ctx)->GetU64(20));
                            { (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0)); }
                            // Here the helper runs only for records whose +132 is not -1. Across
                            // both passes, every qualifying -1 record is handed to the helper
                            // before any other qualifying record.
                            if (!(g))
                            {
                                { (ctx)->SetU64(6, (ctx)->GetU64(29) + (ctx)->GetU64(0)); }
                                { (ctx)->SetS32(7, (ctx)->GetS32(29) + 16); }
                                { (ctx)->SetU64(31, 4120008UL); }
                                { (ctx)->SetU64(8, (ctx)->GetU64(23) + (ctx)->GetU64(0)); }
                                sub_003EE2E0(ctx, ram);
                            }
                            { (ctx)->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 72u))); }
                        }
                        { (ctx)->SetS32(17, (ctx)->GetS32(17) + 1); }
                        { (ctx)->SetU64(2, (ulong)((ctx)->GetS64(17) < (ctx)->GetS64(2) ? 1 : 0)); }
                        h = !((ctx)->GetU64(2) == (ctx)->GetU64(0));
                        { (ctx)->SetS32(18, (ctx)->GetS32(18) + 208); }
                    } while (h);
                }
            }
            // With a null register-5 vector, the scaling, the matrix steps and the add into that
            // vector are all skipped. The add into the register-6 vector still happens further on.
            bool i = ((ctx)->GetU64(22) == (ctx)->GetU64(0));
            { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
            // The register-7 vector is read without its own null test whenever the register-5
            // vector is non-null.
            if (!(i))
            {
                { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(21) + 8u)); }
                { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(21))); }
                { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(21) + 4u)); }
                { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 4u)); }
                { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8u)); }
                (ctx)->F[1] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[3]);
                (ctx)->F[2] = Ps2Float.Mul((ctx)->F[2], (ctx)->F[4]);
                (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[5]);
                // The component products sp[i] times r7[i] are written to the copy area at sp+48
                // to sp+56.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 48u, (ctx)->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 52u, (ctx)->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 56u, (ctx)->GetFpuBits(0));
                // The LoadDoubleLeft/Right pair at offsets 55 and 48 loads the 8 bytes at sp+48
                // into register 3.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 55u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx)->GetU32(29) + 48u);
                { (ctx)->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 56u))); }
                // The StoreDoubleLeft/Right pair writes those 8 bytes to sp+0. Together with the
                // word moved at sp+8, this is a 12-byte copy from sp+48 to sp+0, and the same
                // pattern recurs after each matrix step.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx)->GetU32(29));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8u, (ctx)->GetU32(4));
                // The register-6 vector gates the three matrix steps. 0x3F000000 is the IEEE
                // single 0.5, so the tested values are r6[i] + 0.5 * sp16[i]. For example,
                // r6=(1,2,0) and sp16=(4,0,0) give (3,2,0): the first and second matrices are
                // applied and the third is not.
                bool j = ((ctx)->GetU64(19) == (ctx)->GetU64(0));
                { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 16u)); }
                if (!(j))
                {
                    { (ctx)->SetS32(1, unchecked((int)0x3F000000u)); }
                    { (ctx)->SetFpuBits(0, (ctx)->GetU32(1)); }
                    { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 20u)); }
                    (ctx)->F[1] = Ps2Float.Mul((ctx)->F[1], (ctx)->F[0]);
                    { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 24u)); }
                    { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(19))); }
                    (ctx)->F[4] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[0]);
                    (ctx)->F[3] = Ps2Float.Mul((ctx)->F[3], (ctx)->F[0]);
                    { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(19) + 4u)); }
                    { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(19) + 8u)); }
                    (ctx)->F[12] = Ps2Float.Add((ctx)->F[5], (ctx)->F[1]);
                    (ctx)->SetFpuBits(20, (ctx)->GetU32(0));
                    (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[4]);
                    (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                    // The three sums stay at sp+48 to sp+56 for the later tests. The matrix steps
                    // use other scratch areas, so these values are not overwritten. FPU register
                    // 20 was just set from register 0 and holds 0.0.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 48u, (ctx)->GetFpuBits(12));
                    (ctx)->Cop1Condition = Ps2Float.CompareEq((ctx)->F[12], (ctx)->F[20]);
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 52u, (ctx)->GetFpuBits(2));
                    bool k = (ctx)->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 56u, (ctx)->GetFpuBits(0));
                    // Each non-zero component triggers its own helper. The result is order
                    // dependent because each transform is applied to the output of the previous
                    // one.
                    if (!(k))
                    {
                        { (ctx)->SetU64(31, 4120196UL); }
                        { (ctx)->SetS32(4, (ctx)->GetS32(29) + 64); }
                        // The helper receives sp+64. The code after it computes
                        // x*m[64]+y*m[80]+z*m[96]+m[112] for the first output, then the same with
                        // column offsets +4 and +8. That is a row vector times a matrix with
                        // 16-byte rows plus a translation row.
                        sub_003DB840(ctx, ram);
                        { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
                        { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 64u)); }
                        { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 68u)); }
                        { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 4u)); }
                        (ctx)->F[2] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 72u)); }
                        (ctx)->F[1] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[1]);
                        { (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 80u)); }
                        { (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 84u)); }
                        (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
                        { (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 88u)); }
                        (ctx)->F[8] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[8]);
                        (ctx)->F[6] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[6]);
                        { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8u)); }
                        (ctx)->F[5] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[9]);
                        { (ctx)->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 96u)); }
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 104u)); }
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        { (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 100u)); }
                        (ctx)->F[7] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[7]);
                        (ctx)->F[3] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[3]);
                        { (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 112u)); }
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[6]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[5]);
                        { (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 116u)); }
                        (ctx)->F[4] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[9]);
                        { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 120u)); }
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[7]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[5]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[6]);
                        // The transformed vector goes to sp+128 and is then copied back into sp+0,
                        // so the next step reads the updated vector.
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 128u, (ctx)->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 136u, (ctx)->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 132u, (ctx)->GetFpuBits(1));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 135u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx)->GetU32(29) + 128u);
                        { (ctx)->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 136u))); }
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx)->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8u, (ctx)->GetU32(4));
                    }
                    { (ctx)->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 52u)); }
                    (ctx)->Cop1Condition = Ps2Float.CompareEq((ctx)->F[12], (ctx)->F[20]);
                    // Both branches leave the third sum from sp+56 in FPU register 12 for the
                    // final test.
                    if ((ctx)->Cop1Condition)
                    {
                        { (ctx)->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 56u)); }
                    }
                    else
                    {
                        { (ctx)->SetU64(31, 4120392UL); }
                        { (ctx)->SetS32(4, (ctx)->GetS32(29) + 64); }
                        // This is the second-component step. It is the same transform as the
                        // first, with its matrix produced by sub_003DB8E8.
                        sub_003DB8E8(ctx, ram);
                        { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
                        { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 64u)); }
                        { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 68u)); }
                        { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 4u)); }
                        (ctx)->F[2] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 72u)); }
                        (ctx)->F[1] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[1]);
                        { (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 80u)); }
                        { (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 84u)); }
                        (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
                        { (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 88u)); }
                        (ctx)->F[8] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[8]);
                        (ctx)->F[6] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[6]);
                        { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8u)); }
                        (ctx)->F[5] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[9]);
                        { (ctx)->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 96u)); }
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 104u)); }
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        { (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 100u)); }
                        (ctx)->F[7] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[7]);
                        (ctx)->F[3] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[3]);
                        { (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 112u)); }
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[6]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[5]);
                        { (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 116u)); }
                        (ctx)->F[4] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[9]);
                        { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 120u)); }
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[7]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[5]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[6]);
                        // This step uses sp+144 as its result area instead of sp+128, then copies
                        // the result to sp+0 in the same way.
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 144u, (ctx)->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 152u, (ctx)->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 148u, (ctx)->GetFpuBits(1));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 151u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx)->GetU32(29) + 144u);
                        { (ctx)->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 152u))); }
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx)->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8u, (ctx)->GetU32(4));
                        { (ctx)->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 56u)); }
                    }
                    (ctx)->Cop1Condition = Ps2Float.CompareEq((ctx)->F[12], (ctx)->F[20]);
                    bool l = (ctx)->Cop1Condition;
                    { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
                    // This is the third-component step. Every path reloads FPU register 3 with
                    // sp[0] so the add that follows sees the current x.
                    if (!(l))
                    {
                        { (ctx)->SetU64(31, 4120588UL); }
                        { (ctx)->SetS32(4, (ctx)->GetS32(29) + 64); }
                        // The matrix for the third component comes from sub_003DB990, and the
                        // transform that follows matches the other two steps.
                        sub_003DB990(ctx, ram);
                        { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
                        { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 64u)); }
                        { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 68u)); }
                        { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 4u)); }
                        (ctx)->F[2] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[2]);
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 72u)); }
                        (ctx)->F[1] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[1]);
                        { (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 80u)); }
                        { (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 84u)); }
                        (ctx)->F[0] = Ps2Float.Mul((ctx)->F[0], (ctx)->F[3]);
                        { (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 88u)); }
                        (ctx)->F[8] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[8]);
                        (ctx)->F[6] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[6]);
                        { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8u)); }
                        (ctx)->F[5] = Ps2Float.Mul((ctx)->F[5], (ctx)->F[9]);
                        { (ctx)->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 96u)); }
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 104u)); }
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        { (ctx)->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 100u)); }
                        (ctx)->F[7] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[7]);
                        (ctx)->F[3] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[3]);
                        { (ctx)->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 112u)); }
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[6]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[5]);
                        { (ctx)->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 116u)); }
                        (ctx)->F[4] = Ps2Float.Mul((ctx)->F[4], (ctx)->F[9]);
                        { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 120u)); }
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[7]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                        (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[8]);
                        (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[5]);
                        (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[6]);
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 128u, (ctx)->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 136u, (ctx)->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 132u, (ctx)->GetFpuBits(1));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 135u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx)->GetU32(29) + 128u);
                        { (ctx)->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 136u))); }
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx)->GetU32(29) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx)->GetU32(29));
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(29) + 8u, (ctx)->GetU32(4));
                        { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
                    }
                }
                else
                {
                    { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29))); }
                }
                { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 4u)); }
                { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 8u)); }
                { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(22))); }
                { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(22) + 4u)); }
                { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(22) + 8u)); }
                (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[5]);
                // The register-5 vector receives the scaled and transformed sp+0 vector, added
                // component by component.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(22), (ctx)->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(22) + 4u, (ctx)->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(22) + 8u, (ctx)->GetFpuBits(2));
            }
            // The register-6 vector gets the full sp+16 vector added, while the matrix tests above
            // used only half of it. This add runs even when the register-5 vector is null.
            bool m = ((ctx)->GetU64(19) == (ctx)->GetU64(0));
            { (ctx)->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 16u)); }
            if (!(m))
            {
                { (ctx)->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 20u)); }
                { (ctx)->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 24u)); }
                { (ctx)->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(19))); }
                { (ctx)->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(19) + 4u)); }
                { (ctx)->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(19) + 8u)); }
                (ctx)->F[0] = Ps2Float.Add((ctx)->F[0], (ctx)->F[3]);
                (ctx)->F[1] = Ps2Float.Add((ctx)->F[1], (ctx)->F[4]);
                (ctx)->F[2] = Ps2Float.Add((ctx)->F[2], (ctx)->F[5]);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(19), (ctx)->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(19) + 4u, (ctx)->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(19) + 8u, (ctx)->GetFpuBits(2));
            }
            { (ctx)->SetU64(31, 4120864UL); }
            { (ctx)->SetS32(4, (ctx)->GetS32(29) + 32); }
            // The block at sp+32 is the only buffer passed on. Its third word was set to 1
            // earlier.
            sub_003DD0C0(ctx, ram);
        }
        { (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 304u)); }
        { (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 288u)); }
        { (ctx)->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 272u)); }
        { (ctx)->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 256u)); }
        { (ctx)->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 240u)); }
        { (ctx)->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 224u)); }
        { (ctx)->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 208u)); }
        { (ctx)->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 192u)); }
        { (ctx)->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 176u)); }
        { (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29) + 160u)); }
        { (ctx)->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(29) + 320u)); }
        { (ctx)->SetS32(29, (ctx)->GetS32(29) + 336); }
        // Every saved register is restored from its slot and the 336-byte frame is released.
        // OnReturn then receives the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
    }
}

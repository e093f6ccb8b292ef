/*
 * Generated code reaches the emulated CPU here through many alternate spellings: register views
 * and named registers, static forms that take the context pointer, and adapters that accept
 * register numbers, addresses and values as any integer type. All register access ends in either
 * the context's own Get/Set methods or Gpr. Gpr keeps register 0 reading as zero through a
 * per-thread scratch register. Memory, float, dispatcher and VU0 calls are thin forwards to
 * Ps2Memory, Ps2Float, RuntimeDispatcher and Ps2Vu0, with only truncating conversions in between.
 * The call-style forms sit in their own namespace so they can share names with the property views
 * without clashing.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// The general register file seen as values of T: ctx->U32[n], ctx->s32[n], ctx->Vec[n],
    /// ctx->R[n]... give register n's low T, the same storage CpuContext's Get/Set calls use.
    /// </summary>
    public readonly unsafe struct GprView<T> where T : unmanaged
    {
        /// <summary>
        /// A raw pointer, not a copy: every read and write through the indexer lands in that
        /// context's storage, and the view is usable only while that context stays allocated.
        /// </summary>
        private readonly CpuContext* _ctx;

        public GprView(CpuContext* ctx) => _ctx = ctx;

        /// <summary>
        /// Gpr picks the 128-bit register and Unsafe.As reinterprets its start as T, so U32[4]
        /// yields bytes 0 to 3 of register 4, and Vec[4] yields the whole register. Register 0 goes
        /// to the scratch instead.
        /// </summary>
        public ref T this[int reg] => ref Unsafe.As<Gpr128, T>(ref CpuContextDialects.Gpr(_ctx, reg));
    }

    /// <summary>
    /// The other names some generated files use for what CpuContext holds: register views and
    /// named registers as properties, static Get/Set forms taking the context, and register
    /// numbers or addresses given as other integer types.
    /// </summary>
    public static unsafe class CpuContextDialects
    {
        /// <summary>
        /// ThreadStatic gives each thread its own scratch, so the guest thread and the host thread
        /// taking register 0 at the same time never see each other's writes through it.
        /// </summary>
        [ThreadStatic] private static Gpr128 _zero;

        /// <summary>
        /// Register reg of the file. Register 0 is a scratch cleared on every access, so through a
        /// reference it reads as zero and a write to it is dropped, as with SetXX(0, ...).
        /// </summary>
        internal static ref Gpr128 Gpr(CpuContext* ctx, int reg)
        {
            // The scratch is reset before the reference is handed out. So after ctx->U32[0] = 5,
            // the next ctx->U32[0] reads 0, and GPR[0] itself is never touched. A reference taken
            // earlier still shows 5 until another register-0 access on that thread.
            if (reg == 0) { _zero = default; return ref _zero; }
            // Every other register returns the context's own storage, so a write through the
            // returned reference takes effect at once.
            return ref ctx->GPR[reg];
        }

        /// <summary>
        /// The ref is turned into a pointer without pinning. This holds only for a context that
        /// cannot move, such as one allocated in native memory the way the host does.
        /// </summary>
        internal static CpuContext* Ptr(ref CpuContext c) => (CpuContext*)Unsafe.AsPointer(ref c);

        /// <summary>
        /// Upper- and lower-case names build the same view over the same context. Each property
        /// access makes a fresh GprView, which is just the pointer.
        /// </summary>
        extension(ref CpuContext c)
        {
            public GprView<uint> U32 => new(Ptr(ref c));
            public GprView<uint> u32 => new(Ptr(ref c));
            public GprView<int> S32 => new(Ptr(ref c));
            public GprView<int> s32 => new(Ptr(ref c));
            public GprView<ulong> U64 => new(Ptr(ref c));
            public GprView<ulong> u64 => new(Ptr(ref c));
            public GprView<ulong> r => new(Ptr(ref c));
            public GprView<long> S64 => new(Ptr(ref c));
            public GprView<long> s64 => new(Ptr(ref c));
            public GprView<Vector128<uint>> Vec => new(Ptr(ref c));
            public GprView<Vector128<uint>> vec => new(Ptr(ref c));
            public GprView<Vector128<uint>> vf => new(Ptr(ref c));
            public GprView<Vector128<uint>> v128 => new(Ptr(ref c));
            public GprView<Gpr128> R => new(Ptr(ref c));
            // Points straight at the register array and bypasses Gpr, so unlike the views, a write
            // at register 0's offset through this pointer does reach storage.
            public byte* gpr => (byte*)Unsafe.AsPointer(ref c.GPR);

            // These are the standard MIPS register numbers (a0 is 4, sp 29, ra 31, as in the
            // host's MipsReg). Only zero goes through the reset scratch.
            public ref Vector128<uint> zero => ref Gpr(Ptr(ref c), 0).Vec;
            public ref Vector128<uint> v0 => ref Gpr(Ptr(ref c), 2).Vec;
            public ref Vector128<uint> v1 => ref Gpr(Ptr(ref c), 3).Vec;
            public ref Vector128<uint> a0 => ref Gpr(Ptr(ref c), 4).Vec;
            public ref Vector128<uint> a1 => ref Gpr(Ptr(ref c), 5).Vec;
            public ref Vector128<uint> a2 => ref Gpr(Ptr(ref c), 6).Vec;
            public ref Vector128<uint> a3 => ref Gpr(Ptr(ref c), 7).Vec;
            public ref Vector128<uint> t0 => ref Gpr(Ptr(ref c), 8).Vec;
            public ref Vector128<uint> s0 => ref Gpr(Ptr(ref c), 16).Vec;
            public ref Vector128<uint> s1 => ref Gpr(Ptr(ref c), 17).Vec;
            public ref Vector128<uint> s2 => ref Gpr(Ptr(ref c), 18).Vec;
            public ref Vector128<uint> s3 => ref Gpr(Ptr(ref c), 19).Vec;
            public ref Vector128<uint> s4 => ref Gpr(Ptr(ref c), 20).Vec;
            public ref Vector128<uint> s5 => ref Gpr(Ptr(ref c), 21).Vec;
            public ref Vector128<uint> s6 => ref Gpr(Ptr(ref c), 22).Vec;
            public ref Vector128<uint> sp => ref Gpr(Ptr(ref c), 29).Vec;
            public ref Vector128<uint> ra => ref Gpr(Ptr(ref c), 31).Vec;

            // Low 64 bits of each numbered register. ctx->r4 and ctx->a0.UD are the same 8 bytes.
            public ref ulong r1 => ref Gpr(Ptr(ref c), 1).U64_0;
            public ref ulong r2 => ref Gpr(Ptr(ref c), 2).U64_0;
            public ref ulong r3 => ref Gpr(Ptr(ref c), 3).U64_0;
            public ref ulong r4 => ref Gpr(Ptr(ref c), 4).U64_0;
            public ref ulong r5 => ref Gpr(Ptr(ref c), 5).U64_0;
            public ref ulong r6 => ref Gpr(Ptr(ref c), 6).U64_0;
            public ref ulong r7 => ref Gpr(Ptr(ref c), 7).U64_0;
            public ref ulong r16 => ref Gpr(Ptr(ref c), 16).U64_0;
            public ref ulong r17 => ref Gpr(Ptr(ref c), 17).U64_0;
            public ref ulong r18 => ref Gpr(Ptr(ref c), 18).U64_0;
            public ref ulong r19 => ref Gpr(Ptr(ref c), 19).U64_0;
            public ref ulong r20 => ref Gpr(Ptr(ref c), 20).U64_0;
            public ref ulong r21 => ref Gpr(Ptr(ref c), 21).U64_0;
            public ref ulong r22 => ref Gpr(Ptr(ref c), 22).U64_0;
            public ref ulong r23 => ref Gpr(Ptr(ref c), 23).U64_0;
            public ref ulong r29 => ref Gpr(Ptr(ref c), 29).U64_0;
            public ref ulong r30 => ref Gpr(Ptr(ref c), 30).U64_0;
            public ref ulong r31 => ref Gpr(Ptr(ref c), 31).U64_0;

            // The same full 128-bit registers as s0 to s2, under a second name.
            public ref Vector128<uint> Q16 => ref Gpr(Ptr(ref c), 16).Vec;
            public ref Vector128<uint> Q17 => ref Gpr(Ptr(ref c), 17).Vec;
            public ref Vector128<uint> Q18 => ref Gpr(Ptr(ref c), 18).Vec;
        }

        // A register's low doubleword, signed (SD) or unsigned (UD).
        extension(ref Vector128<uint> g)
        {
            // Both reinterpret the first 8 bytes of the vector, so a0.SD is r4 read as signed: a
            // register holding 0xFFFFFFFFFFFFFFFF in its low half gives SD -1 and UD
            // 18446744073709551615.
            public ref long SD => ref Unsafe.As<Vector128<uint>, long>(ref g);
            public ref ulong UD => ref Unsafe.As<Vector128<uint>, ulong>(ref g);
        }

        // Ps2Float's operations called on a float (a.Mul(b), a.Sqrt()...).
        extension(float a)
        {
            // Each forwards to Ps2Float, so results follow Ps2Float's rules rather than C#'s float
            // operators.
            public float Add(float b) => Ps2Float.Add(a, b);
            public float Sub(float b) => Ps2Float.Sub(a, b);
            public float Mul(float b) => Ps2Float.Mul(a, b);
            public float Div(float b) => Ps2Float.Div(a, b);
            public float Neg() => Ps2Float.Neg(a);
            public float Abs() => Ps2Float.Abs(a);
            public float Sqrt() => Ps2Float.Sqrt(a);
            public int CvtWS() => Ps2Float.CvtWS(a);
            public bool CompareEq(float b) => Ps2Float.CompareEq(a, b);
            public bool CompareLt(float b) => Ps2Float.CompareLt(a, b);
            public bool CompareLe(float b) => Ps2Float.CompareLe(a, b);
        }

        extension(ref FpuRegFile f)
        {
            // Element 0 of the FPU register file, returned by reference so it can be assigned.
            public ref float E0 => ref f[0];
        }

        extension(CpuContext)
        {
            // The same numbers the sp and ra properties above use.
            public static int RegSp => 29;
            public static int RegRa => 31;

            // Pure forwards to the instance methods. GetFpu and SetFpu use the F array directly,
            // while the bit forms go through GetFpuBits and SetFpuBits.
            public static uint GetU32(CpuContext* c, int reg) => c->GetU32(reg);
            public static int GetS32(CpuContext* c, int reg) => c->GetS32(reg);
            public static ulong GetU64(CpuContext* c, int reg) => c->GetU64(reg);
            public static long GetS64(CpuContext* c, int reg) => c->GetS64(reg);
            public static Vector128<uint> GetVec(CpuContext* c, int reg) => c->GetVec(reg);
            public static uint GetFpuBits(CpuContext* c, int fReg) => c->GetFpuBits(fReg);
            public static float GetFpu(CpuContext* c, int fReg) => c->F[fReg];
            public static bool GetCop1Condition(CpuContext* c) => c->Cop1Condition;
            public static void SetS32(CpuContext* c, int reg, int val) => c->SetS32(reg, val);
            public static void SetU64(CpuContext* c, int reg, ulong val) => c->SetU64(reg, val);
            public static void SetZ32(CpuContext* c, int reg, uint val) => c->SetZ32(reg, val);
            public static void SetVec(CpuContext* c, int reg, Vector128<uint> val) => c->SetVec(reg, val);
            public static void SetFpuBits(CpuContext* c, int fReg, uint bits) => c->SetFpuBits(fReg, bits);
            public static void SetFpu(CpuContext* c, int fReg, float val) => c->F[fReg] = val;
            public static void SetCop1Condition(CpuContext* c, bool val) => c->Cop1Condition = val;
        }

        extension(Ps2Memory)
        {
            // uint.CreateTruncating keeps the low 32 bits, so a sign-extended long address such as
            // 0xFFFFFFFF80001000 becomes 0x80001000. For writes, the value is cut to the access
            // width too: Write8 with 0x1234 stores 0x34.
            public static byte Read8<TA>(CpuContext* ctx, byte* ram, TA addr) where TA : IBinaryInteger<TA> => Ps2Memory.Read8(ctx, ram, uint.CreateTruncating(addr));
            public static ushort Read16<TA>(CpuContext* ctx, byte* ram, TA addr) where TA : IBinaryInteger<TA> => Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(addr));
            public static uint Read32<TA>(CpuContext* ctx, byte* ram, TA addr) where TA : IBinaryInteger<TA> => Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(addr));
            public static ulong Read64<TA>(CpuContext* ctx, byte* ram, TA addr) where TA : IBinaryInteger<TA> => Ps2Memory.Read64(ctx, ram, uint.CreateTruncating(addr));
            public static Vector128<uint> Read128<TA>(CpuContext* ctx, byte* ram, TA addr) where TA : IBinaryInteger<TA> => Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(addr));
            public static void Write8<TA, TV>(CpuContext* ctx, byte* ram, TA addr, TV v) where TA : IBinaryInteger<TA> where TV : IBinaryInteger<TV> => Ps2Memory.Write8(ctx, ram, uint.CreateTruncating(addr), byte.CreateTruncating(v));
            public static void Write16<TA, TV>(CpuContext* ctx, byte* ram, TA addr, TV v) where TA : IBinaryInteger<TA> where TV : IBinaryInteger<TV> => Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(addr), ushort.CreateTruncating(v));
            public static void Write32<TA, TV>(CpuContext* ctx, byte* ram, TA addr, TV v) where TA : IBinaryInteger<TA> where TV : IBinaryInteger<TV> => Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(addr), uint.CreateTruncating(v));
            public static void Write64<TA, TV>(CpuContext* ctx, byte* ram, TA addr, TV v) where TA : IBinaryInteger<TA> where TV : IBinaryInteger<TV> => Ps2Memory.Write64(ctx, ram, uint.CreateTruncating(addr), ulong.CreateTruncating(v));
            // Vector lanes of any element type are reinterpreted as uint bits, not converted.
            public static void Write128<TA, TV>(CpuContext* ctx, byte* ram, TA addr, Vector128<TV> v) where TA : IBinaryInteger<TA> => Ps2Memory.Write128(ctx, ram, uint.CreateTruncating(addr), v.As<TV, uint>());
            // The register number rt is truncated to int as well as the address to uint.
            public static void LoadDoubleLeft<TR, TA>(CpuContext* ctx, byte* ram, TR rt, TA addr) where TR : IBinaryInteger<TR> where TA : IBinaryInteger<TA> => Ps2Memory.LoadDoubleLeft(ctx, ram, int.CreateTruncating(rt), uint.CreateTruncating(addr));
            public static void LoadDoubleRight<TR, TA>(CpuContext* ctx, byte* ram, TR rt, TA addr) where TR : IBinaryInteger<TR> where TA : IBinaryInteger<TA> => Ps2Memory.LoadDoubleRight(ctx, ram, int.CreateTruncating(rt), uint.CreateTruncating(addr));
            public static void StoreDoubleLeft<TR, TA>(CpuContext* ctx, byte* ram, TR rt, TA addr) where TR : IBinaryInteger<TR> where TA : IBinaryInteger<TA> => Ps2Memory.StoreDoubleLeft(ctx, ram, int.CreateTruncating(rt), uint.CreateTruncating(addr));
            public static void StoreDoubleRight<TR, TA>(CpuContext* ctx, byte* ram, TR rt, TA addr) where TR : IBinaryInteger<TR> where TA : IBinaryInteger<TA> => Ps2Memory.StoreDoubleRight(ctx, ram, int.CreateTruncating(rt), uint.CreateTruncating(addr));
        }

        // Ps2Float's operations with their operands passed by reference (ref or in).
        extension(Ps2Float)
        {
            // Operands are read once through the reference and passed by value, so these behave
            // exactly like the by-value forms.
            public static float Add(ref readonly float a, ref readonly float b) => Ps2Float.Add(a, b);
            public static float Sub(ref readonly float a, ref readonly float b) => Ps2Float.Sub(a, b);
            public static float Mul(ref readonly float a, ref readonly float b) => Ps2Float.Mul(a, b);
            public static float Div(ref readonly float a, ref readonly float b) => Ps2Float.Div(a, b);
            public static float Min(ref readonly float a, ref readonly float b) => Ps2Float.Min(a, b);
            public static float Neg(ref readonly float a) => Ps2Float.Neg(a);
            public static float Sqrt(ref readonly float a) => Ps2Float.Sqrt(a);
            public static int CvtWS(ref readonly float a) => Ps2Float.CvtWS(a);
            public static bool CompareEq(ref readonly float a, ref readonly float b) => Ps2Float.CompareEq(a, b);
            public static bool CompareLt(ref readonly float a, ref readonly float b) => Ps2Float.CompareLt(a, b);
            public static bool CompareLe(ref readonly float a, ref readonly float b) => Ps2Float.CompareLe(a, b);
        }

        extension(RuntimeDispatcher)
        {
            // Casting the 64-bit PC or return target to uint drops the upper half, as a
            // sign-extended register value would need.
            public static bool CheckEntry(ulong pc, CpuContext* ctx, byte* ram) => RuntimeDispatcher.CheckEntry((uint)pc, ctx, ram);
            public static void CallIndirect(ulong targetPc, CpuContext* ctx, byte* ram) => RuntimeDispatcher.CallIndirect((uint)targetPc, ctx, ram);
            public static void OnReturn(CpuContext* ctx, ulong returnTarget) => RuntimeDispatcher.OnReturn(ctx, (uint)returnTarget);
        }

        extension(Ps2Vu0)
        {
            // Only the register number changes type; the value passes through unchanged.
            public static void Ctc2(CpuContext* ctx, uint reg, uint val) => Ps2Vu0.Ctc2(ctx, (int)reg, val);
        }

        /// <summary>Sign-extends a loaded word to the int SetS32 takes.</summary>
        public static int EXTEND32(uint value) => (int)value;

        /// <summary>Sign-extends a 16-bit immediate.</summary>
        public static int Sext16(int value) => (short)value;
    }

    /// <summary>A 32-bit immediate seen as signed (S) or unsigned (U).</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct Value32
    {
        /// <summary>
        /// S and U overlay the same four bytes: setting S to -1 leaves U at 0xFFFFFFFF.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)] public int S;
        [System.Runtime.InteropServices.FieldOffset(0)] public uint U;
    }

    /// <summary>A 64-bit immediate seen as signed (S) or unsigned (U).</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct Value64
    {
        /// <summary>
        /// Same overlay at 64 bits: S = -2 reads as U = 0xFFFFFFFFFFFFFFFE.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)] public long S;
        [System.Runtime.InteropServices.FieldOffset(0)] public ulong U;
    }

    /// <summary>The sign extension some generated files call through the Ps2Cpu name.</summary>
    public static class Ps2Cpu
    {
        /// <summary>
        /// Casting through short sign-extends: 0x8000 gives -32768, 0x7FFF gives 32767.
        /// </summary>
        public static int SignExtend16(ushort value) => (short)value;
    }
}

namespace Castaway.Generated.Dialects
{
    /// <summary>
    /// Call forms of the register accessors (ctx->U32(n), ctx->S32(n) = v, ctx->FpuBits(f, bits)...),
    /// and CpuContext's Get/Set taking the register number or value as another integer type. They
    /// sit apart from the property views of the same names (U32[n]...) so that each form resolves.
    /// </summary>
    public static unsafe class CpuContextMethods
    {
        /// <summary>
        /// These go through Gpr, so register 0 reads zero here too. Each returns a reference to the
        /// low lane of the matching width.
        /// </summary>
        public static ref uint U32(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).U32_0;
        public static ref int S32(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).S32_0;
        public static ref ulong U64(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).U64_0;
        public static ref long S64(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).S64_0;
        /// <summary>
        /// Same storage as U64. Assigning a uint through it widens with zeros, so Z32(4) =
        /// 0xFFFFFFFFu leaves 0x00000000FFFFFFFF in the low doubleword.
        /// </summary>
        public static ref ulong Z32(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).U64_0;
        public static ref Vector128<uint> Vec(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).Vec;
        public static ref Vector128<uint> V128(ref this CpuContext c, int reg) => ref CpuContextDialects.Gpr(CpuContextDialects.Ptr(ref c), reg).Vec;
        /// <summary>
        /// Same name as the ref-returning Vec above; the two-argument form writes through SetVec
        /// instead.
        /// </summary>
        public static void Vec(ref this CpuContext c, int reg, Vector128<uint> val) => c.SetVec(reg, val);
        /// <summary>
        /// Keeps only the low byte: a register holding 0x1234 gives 0x34.
        /// </summary>
        public static byte GetU8(ref this CpuContext c, int reg) => (byte)c.GetU32(reg);
        /// <summary>
        /// Reinterprets the float slot as its raw bits, so writing 0x3F800000 makes F[fReg] read
        /// 1.0f with no numeric conversion.
        /// </summary>
        public static ref uint FpuBits(ref this CpuContext c, int fReg) => ref Unsafe.As<float, uint>(ref c.F[fReg]);
        public static void FpuBits(ref this CpuContext c, int fReg, uint bits) => c.SetFpuBits(fReg, bits);
        /// <summary>
        /// SetFpuF and SetFpu below do the same thing, assigning to F directly.
        /// </summary>
        public static float GetFpuF(ref this CpuContext c, int fReg) => c.F[fReg];
        public static void SetFpuF(ref this CpuContext c, int fReg, float val) => c.F[fReg] = val;
        public static void SetFpu(ref this CpuContext c, int fReg, float val) => c.F[fReg] = val;

        /// <summary>
        /// Register numbers and values of any integer type are truncated to the target type, so
        /// SetS32(reg, 0x1_0000_0001L) passes 1.
        /// </summary>
        public static uint GetU32<TR>(ref this CpuContext c, TR reg) where TR : IBinaryInteger<TR> => c.GetU32(int.CreateTruncating(reg));
        public static int GetS32<TR>(ref this CpuContext c, TR reg) where TR : IBinaryInteger<TR> => c.GetS32(int.CreateTruncating(reg));
        public static ulong GetU64<TR>(ref this CpuContext c, TR reg) where TR : IBinaryInteger<TR> => c.GetU64(int.CreateTruncating(reg));
        public static long GetS64<TR>(ref this CpuContext c, TR reg) where TR : IBinaryInteger<TR> => c.GetS64(int.CreateTruncating(reg));
        public static Vector128<uint> GetVec<TR>(ref this CpuContext c, TR reg) where TR : IBinaryInteger<TR> => c.GetVec(int.CreateTruncating(reg));
        public static uint GetFpuBits<TR>(ref this CpuContext c, TR fReg) where TR : IBinaryInteger<TR> => c.GetFpuBits(int.CreateTruncating(fReg));
        public static void SetS32<TR, TV>(ref this CpuContext c, TR reg, TV val) where TR : IBinaryInteger<TR> where TV : IBinaryInteger<TV> => c.SetS32(int.CreateTruncating(reg), int.CreateTruncating(val));
        public static void SetZ32<TR, TV>(ref this CpuContext c, TR reg, TV val) where TR : IBinaryInteger<TR> where TV : IBinaryInteger<TV> => c.SetZ32(int.CreateTruncating(reg), uint.CreateTruncating(val));
        public static void SetU64<TR, TV>(ref this CpuContext c, TR reg, TV val) where TR : IBinaryInteger<TR> where TV : IBinaryInteger<TV> => c.SetU64(int.CreateTruncating(reg), ulong.CreateTruncating(val));
        public static void SetS64<TR, TV>(ref this CpuContext c, TR reg, TV val) where TR : IBinaryInteger<TR> where TV : IBinaryInteger<TV> => c.SetS64(int.CreateTruncating(reg), long.CreateTruncating(val));
        public static void SetVec<TR, TV>(ref this CpuContext c, TR reg, Vector128<TV> val) where TR : IBinaryInteger<TR> => c.SetVec(int.CreateTruncating(reg), val.As<TV, uint>());
        public static void SetFpuBits<TR>(ref this CpuContext c, TR fReg, uint bits) where TR : IBinaryInteger<TR> => c.SetFpuBits(int.CreateTruncating(fReg), bits);
    }
}

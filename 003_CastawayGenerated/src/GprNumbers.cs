global using static Castaway.Generated.GprNumbers;
global using static Castaway.Generated.CpuContextDialects;
global using Castaway.Generated.Dialects;

namespace Castaway.Generated;

/// <summary>
/// MIPS general register numbers (o32 names: v0=2, a0=4, t0=8, s0=16, sp=29, fp=30, ra=31) under
/// every spelling the generated files use, bare or through a class name. CpuContext's Get/Set
/// calls take these numbers. F12/F20/F21 are COP1 register numbers.
/// </summary>
public abstract class GprNumbers
{
    public const int ZERO = 0, zero = 0, Zero = 0, REG_ZERO = 0, R_zero = 0, R0 = 0, r0 = 0;
    public const int AT = 1, at = 1, At = 1, R_at = 1, R1 = 1;
    public const int V0 = 2, v0 = 2, REG_V0 = 2, R_v0 = 2, R2 = 2;
    public const int V1 = 3, v1 = 3, REG_V1 = 3, R_v1 = 3, R3 = 3;
    public const int A0 = 4, a0 = 4, REG_A0 = 4, R_a0 = 4, R4 = 4;
    public const int A1 = 5, a1 = 5, REG_A1 = 5, R_a1 = 5, R5 = 5;
    public const int A2 = 6, a2 = 6, REG_A2 = 6, R_a2 = 6, R6 = 6;
    public const int A3 = 7, a3 = 7, REG_A3 = 7, R7 = 7;
    public const int T0 = 8, t0 = 8, REG_T0 = 8, R8 = 8;
    public const int T1 = 9, t1 = 9, REG_T1 = 9, R9 = 9;
    public const int T2 = 10, t2 = 10, R10 = 10;
    public const int T3 = 11, t3 = 11, R11 = 11;
    public const int t4 = 12, R12 = 12;
    public const int R13 = 13;
    public const int R14 = 14;
    public const int R15 = 15;
    public const int S0 = 16, s0 = 16, REG_S0 = 16, R_s0 = 16, R16 = 16;
    public const int S1 = 17, s1 = 17, REG_S1 = 17, R_s1 = 17, R17 = 17;
    public const int S2 = 18, s2 = 18, REG_S2 = 18, R18 = 18;
    public const int S3 = 19, s3 = 19, REG_S3 = 19, R19 = 19;
    public const int S4 = 20, s4 = 20, R20 = 20;
    public const int S5 = 21, s5 = 21, R21 = 21;
    public const int S6 = 22, s6 = 22, R22 = 22;
    public const int S7 = 23, s7 = 23, R23 = 23;
    public const int R24 = 24;
    public const int R25 = 25;
    public const int SP = 29, sp = 29, Sp = 29, REG_SP = 29, R_sp = 29, R29 = 29;
    public const int fp = 30, S8 = 30, R30 = 30;
    public const int RA = 31, ra = 31, Ra = 31, REG_RA = 31, R_ra = 31, R31 = 31;
    public const int F12 = 12, F20 = 20, F21 = 21;

    // The class names the generated files qualify these numbers with; each is the same numbering.
    public abstract class Reg : GprNumbers { }
    public abstract class R : GprNumbers { }
    public abstract class Cpu : GprNumbers { }
    public abstract class gpr : GprNumbers { }
    public abstract class RegIndex : GprNumbers { }
    public abstract class RegisterIndex : GprNumbers { }
    public abstract class psr : GprNumbers { }
    public abstract class N : GprNumbers { }
    public abstract class GprIndex : GprNumbers { }
    public abstract class GprNames : GprNumbers { }
    public abstract class Registers : GprNumbers { }
    public abstract class REG : GprNumbers { }
    public abstract class RegisterMap : GprNumbers { }
    public abstract class Sr : GprNumbers { }
    public abstract class DecompiledCoreOps : GprNumbers { }

    public abstract class RegisterNames : GprNumbers
    {
        private static readonly string[] Names =
        [
            "zero", "at", "v0", "v1", "a0", "a1", "a2", "a3", "t0", "t1", "t2", "t3", "t4", "t5", "t6", "t7",
            "s0", "s1", "s2", "s3", "s4", "s5", "s6", "s7", "t8", "t9", "k0", "k1", "gp", "sp", "fp", "ra",
        ];

        /// <summary>Register number of an assembler name such as "$v0"; -1 for an unknown name.</summary>
        public static int GetIndex(string name) => Array.IndexOf(Names, name.TrimStart('$'));
    }
}

/// <summary>COP1 register numbers as written by the files that name them Fr._N.</summary>
public abstract class Fr
{
    public const int _12 = 12;
}

/*
 * Sets up an object whose address arrives in register 4 and records it in a global word. Register
 * 29 is the stack pointer: 208 bytes are reserved, registers 16–22 and the return address are
 * saved there, and they are restored before register 31 goes to RuntimeDispatcher.OnReturn. Two
 * 32-byte tables are copied from fixed RAM addresses onto the stack. Two loops then walk them four
 * 8-byte entries at a time, each entry driving a pair of calls. The remaining steps fill fields of
 * the object, call a function found through a table it points to, and call sub_002BBBF0 only when
 * a global word is nonzero.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// The object address from register 4 is kept in register 17 for the whole body, and its first word
/// is zeroed early. Register 18 is found by reading the word at 0x490000+8160 and then reading
/// through it; its offsets 28, 24 and 20 receive 0, the object address, and sub_00462CF0's
/// register-2 result. Register 20 keeps sub_004111C0's result, which becomes the first argument of
/// sub_00462CF0 and of every sub_00462EE8 call. Register 22 holds object+100, which is later passed
/// to sub_002803B0. Before each call, register 31 is loaded with the address just past that call,
/// for example 1439880, which is 0x15F888.
/// </summary>
public static unsafe void sub_0015F7A0(CpuContext* ctx, byte* ram)
{
// The dispatcher gets this function's own address, 1439648 (0x15F7A0). When it returns true,
// nothing below runs: the stack is not adjusted and no register or RAM is written. Constants such
// as 4915200 (0x4B0000) or 4784128 (0x490000) are high address halves; a later add or offset
// completes the address. Each LoadDoubleLeft/LoadDoubleRight pair, and each
// StoreDoubleLeft/StoreDoubleRight pair, moves one 8-byte value at any alignment. Four such moves
// copy 32 bytes from 0x4B0000+1128 to stack offsets 0–31, and four more copy 32 bytes from
// 0x4B0000-1032 to offsets 32–63.
if (RuntimeDispatcher.CheckEntry(1439648u, ctx, ram)) return;
/* 0x0015f7a0 */ { ctx->SetS32(29, (ctx->GetS32(29) + -208)); }
/* 0x0015f7a4 */ { ctx->SetS32(3, 4915200); }
/* 0x0015f7a8 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
/* 0x0015f7ac */ { ctx->SetS32(2, 4784128); }
/* 0x0015f7b0 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
/* 0x0015f7b4 */ { ctx->SetS32(16, 4915200); }
/* 0x0015f7b8 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
/* 0x0015f7bc */ { ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); }
/* 0x0015f7c0 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
/* 0x0015f7c4 */ { ctx->SetS32(4, 4915200); }
/* 0x0015f7c8 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
/* 0x0015f7cc */ { ctx->SetS32(16, (ctx->GetS32(16) + 1160)); }
/* 0x0015f7d0 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
/* 0x0015f7d4 */ { ctx->SetS32(21, (ctx->GetS32(29) + 32)); }
/* 0x0015f7d8 */ Ps2Memory.Write128((ctx), ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
/* 0x0015f7dc */ Ps2Memory.Write64((ctx), ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
/* 0x0015f7e0 */ { ctx->SetS32(8, (ctx->GetS32(3) + 1128)); }
/* 0x0015f7e4 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 5, ctx->GetU32(8) + 7u);
/* 0x0015f7e8 */ Ps2Memory.LoadDoubleRight((ctx), ram, 5, ctx->GetU32(8));
/* 0x0015f7ec */ Ps2Memory.LoadDoubleLeft((ctx), ram, 6, ctx->GetU32(8) + 15u);
/* 0x0015f7f0 */ Ps2Memory.LoadDoubleRight((ctx), ram, 6, ctx->GetU32(8) + 8u);
/* 0x0015f7f4 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 7, ctx->GetU32(8) + 23u);
/* 0x0015f7f8 */ Ps2Memory.LoadDoubleRight((ctx), ram, 7, ctx->GetU32(8) + 16u);
/* 0x0015f7fc */ Ps2Memory.StoreDoubleLeft((ctx), ram, 5, ctx->GetU32(29) + 7u);
/* 0x0015f800 */ Ps2Memory.StoreDoubleRight((ctx), ram, 5, ctx->GetU32(29));
/* 0x0015f804 */ Ps2Memory.StoreDoubleLeft((ctx), ram, 6, ctx->GetU32(29) + 15u);
/* 0x0015f808 */ Ps2Memory.StoreDoubleRight((ctx), ram, 6, ctx->GetU32(29) + 8u);
/* 0x0015f80c */ Ps2Memory.StoreDoubleLeft((ctx), ram, 7, ctx->GetU32(29) + 23u);
/* 0x0015f810 */ Ps2Memory.StoreDoubleRight((ctx), ram, 7, ctx->GetU32(29) + 16u);
/* 0x0015f814 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 5, ctx->GetU32(8) + 31u);
/* 0x0015f818 */ Ps2Memory.LoadDoubleRight((ctx), ram, 5, ctx->GetU32(8) + 24u);
/* 0x0015f81c */ Ps2Memory.StoreDoubleLeft((ctx), ram, 5, ctx->GetU32(29) + 31u);
/* 0x0015f820 */ Ps2Memory.StoreDoubleRight((ctx), ram, 5, ctx->GetU32(29) + 24u);
/* 0x0015f824 */ { ctx->SetS32(3, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(2) + 8160u)); }
/* 0x0015f828 */ { ctx->SetS32(5, 4849664); }
/* 0x0015f82c */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17), ctx->GetU32(0));
/* 0x0015f830 */ { ctx->SetS32(8, (ctx->GetS32(4) + -1032)); }
/* 0x0015f834 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 2, ctx->GetU32(8) + 7u);
/* 0x0015f838 */ Ps2Memory.LoadDoubleRight((ctx), ram, 2, ctx->GetU32(8));
/* 0x0015f83c */ Ps2Memory.LoadDoubleLeft((ctx), ram, 6, ctx->GetU32(8) + 15u);
/* 0x0015f840 */ Ps2Memory.LoadDoubleRight((ctx), ram, 6, ctx->GetU32(8) + 8u);
/* 0x0015f844 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 7, ctx->GetU32(8) + 23u);
/* 0x0015f848 */ Ps2Memory.LoadDoubleRight((ctx), ram, 7, ctx->GetU32(8) + 16u);
/* 0x0015f84c */ Ps2Memory.StoreDoubleLeft((ctx), ram, 2, ctx->GetU32(29) + 39u);
/* 0x0015f850 */ Ps2Memory.StoreDoubleRight((ctx), ram, 2, ctx->GetU32(29) + 32u);
/* 0x0015f854 */ Ps2Memory.StoreDoubleLeft((ctx), ram, 6, ctx->GetU32(29) + 47u);
/* 0x0015f858 */ Ps2Memory.StoreDoubleRight((ctx), ram, 6, ctx->GetU32(29) + 40u);
/* 0x0015f85c */ Ps2Memory.StoreDoubleLeft((ctx), ram, 7, ctx->GetU32(29) + 55u);
/* 0x0015f860 */ Ps2Memory.StoreDoubleRight((ctx), ram, 7, ctx->GetU32(29) + 48u);
/* 0x0015f864 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 2, ctx->GetU32(8) + 31u);
/* 0x0015f868 */ Ps2Memory.LoadDoubleRight((ctx), ram, 2, ctx->GetU32(8) + 24u);
/* 0x0015f86c */ Ps2Memory.StoreDoubleLeft((ctx), ram, 2, ctx->GetU32(29) + 63u);
/* 0x0015f870 */ Ps2Memory.StoreDoubleRight((ctx), ram, 2, ctx->GetU32(29) + 56u);
/* 0x0015f874 */ { ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(5) + 1664u)); }
/* 0x0015f878 */ { ctx->SetS32(18, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(3))); }
/* 0x0015f87c */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(18) + 28u, ctx->GetU32(0));
/* 0x0015f880 */ { ctx->SetU64(31, 1439880ul); }
/* 0x0015f884 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(18) + 24u, ctx->GetU32(17));
/* 0x0015f888 */ sub_004111C0((ctx), ram);
/* 0x0015f88c */ { ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0))); }
/* 0x0015f890 */ bool bc_0015f8c8 = !((ctx->GetU64(6) == ctx->GetU64(0)));
/* 0x0015f894 */ { ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0))); }
/* 0x0015f898 */ if (!bc_0015f8c8)
{
/* 0x0015f89c */ { ctx->SetS32(2, 4915200); }
/* 0x0015f8a0 */ { ctx->SetS32(6, (ctx->GetS32(2) + -96)); }
}
/* 0x0015f8c8 */ { ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); }
/* 0x0015f8cc */ { ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); }
/* 0x0015f8d0 */ { ctx->SetS32(7, 100); }
/* 0x0015f8d4 */ { ctx->SetU64(31, 1439920ul); }
/* 0x0015f8d8 */ { ctx->SetS32(22, (ctx->GetS32(17) + 100)); }
/* 0x0015f8dc */ sub_00462CF0((ctx), ram);
/* 0x0015f8e0 */ { ctx->SetS32(19, 3); }
/* 0x0015f8e4 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
/* 0x0015f8f0 */ { ctx->SetU64(16, (ctx->GetU64(29) + ctx->GetU64(0))); }
/* 0x0015f900 */ { ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(16) + 4u)); }

// Walks the first stack table, starting with register 16 at stack offset 0 and register 19 at 3.
// Each 8-byte entry holds two words. Word 4 of an entry is read before the loop for the first
// entry, and at the bottom of the loop for each later one. sub_0014F4C0 gets register 18, word 4
// and word 0. sub_00462EE8 then gets register 20, the word at register 18 + 20, and word 0 again,
// which is reread because the first call may change register 6.
while (true)
{
/* 0x0015f90c */ { ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); }
/* 0x0015f910 */ { ctx->SetS32(6, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(16))); }
/* 0x0015f914 */ { ctx->SetU64(31, 1439952ul); }
/* 0x0015f918 */ { ctx->SetS32(19, (ctx->GetS32(19) + -1)); }
/* 0x0015f91c */ sub_0014F4C0((ctx), ram);
/* 0x0015f920 */ { ctx->SetS32(6, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(16))); }
/* 0x0015f924 */ { ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); }
/* 0x0015f928 */ { ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(18) + 20u)); }
/* 0x0015f92c */ { ctx->SetU64(31, 1439972ul); }
/* 0x0015f930 */ { ctx->SetS32(16, (ctx->GetS32(16) + 8)); }
/* 0x0015f934 */ sub_00462EE8((ctx), ram);
// Register 19 is decremented before this test: 3→2→1→0→-1. Only -1 exits, so the body runs four
// times. Register 16 moves 8 bytes per pass, so the loop covers exactly the 32 bytes copied to
// stack offsets 0–31 and ends at offset 32. The test reads register 19 as a signed 64-bit value,
// so the 32-bit result of the decrement must be sign-extended for -1 to compare below zero.
if (ctx->GetS64(19) < 0L) break;
/* 0x0015f93c */ { ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(16) + 4u)); }
}
/* 0x0015f948 */ { ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0))); }
/* 0x0015f94c */ { ctx->SetS32(19, 3); }
/* 0x0015f950 */ { ctx->SetS32(21, 983040); }
/* 0x0015f954 */ { ctx->SetS32(6, (int)(short)Ps2Memory.Read16((ctx), ram, ctx->GetU32(16))); }

// Walks the second table at stack offsets 32–63, again four passes counted down from 3 in register
// 19. Each entry has a signed halfword at +0, a signed halfword at +2 and a word at +4.
// sub_0014F740 gets register 18, the word, and both halfwords. sub_00462EE8 then gets register 20
// and the word at register 18 + 20. Its third argument is 15728640 (0xF00000) when the entry's
// first halfword is nonzero, and 983040 (0xF0000) from register 21 when it is zero.
while (true)
{
/* 0x0015f95c */ { ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); }
/* 0x0015f968 */ { ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(16) + 4u)); }
/* 0x0015f96c */ { ctx->SetS32(19, (ctx->GetS32(19) + -1)); }
/* 0x0015f970 */ { ctx->SetU64(31, 1440020ul); }
/* 0x0015f974 */ { ctx->SetS32(7, (int)(short)Ps2Memory.Read16((ctx), ram, ctx->GetU32(16) + 2u)); }
/* 0x0015f978 */ sub_0014F740((ctx), ram);
/* 0x0015f97c */ { ctx->SetS32(2, (int)(short)Ps2Memory.Read16((ctx), ram, ctx->GetU32(16))); }
/* 0x0015f980 */ { ctx->SetS32(6, 15728640); }
/* 0x0015f984 */ { ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(18) + 20u)); }
/* 0x0015f988 */ { ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); }
/* 0x0015f98c */ if (ctx->GetU64(2) == 0ul)
{
/* 0x0015f99c */ { ctx->SetU64(6, (ctx->GetU64(21))); }
}
/* 0x0015f9a0 */ { ctx->SetU64(31, 1440048ul); }
/* 0x0015f9a4 */ { ctx->SetS32(16, (ctx->GetS32(16) + 8)); }
/* 0x0015f9a8 */ sub_00462EE8((ctx), ram);
// After the fourth pass, sub_0017A3C0 gets the object, and 12 bytes from 0x510000-21464 are copied
// to object offsets 8–19. The word at object+104 points to a record. The signed halfword at its
// offset 128 is added to the object address to form the argument, and the word at offset 132 is
// the target. That target is captured before register 31 changes and is called through
// CallIndirect. The two sub_002800F0 calls each return a value that is passed on, first to
// sub_002803B0 together with object+100 and 0x4B0000+1176, then to sub_00280538 together with
// zero.
if (ctx->GetS64(19) < 0L) break;
/* 0x0015f9b0 */ { ctx->SetS32(6, (int)(short)Ps2Memory.Read16((ctx), ram, ctx->GetU32(16))); }
}
/* 0x0015f9bc */ { ctx->SetU64(31, 1440064ul); }
/* 0x0015f9c0 */ { ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); }
/* 0x0015f9c8 */ sub_0017A3C0((ctx), ram);
/* 0x0015f9cc */ { ctx->SetS32(2, 5308416); }
/* 0x0015f9d0 */ { ctx->SetS32(6, (ctx->GetS32(2) + -21464)); }
/* 0x0015f9d4 */ Ps2Memory.LoadDoubleLeft((ctx), ram, 3, ctx->GetU32(6) + 7u);
/* 0x0015f9d8 */ Ps2Memory.LoadDoubleRight((ctx), ram, 3, ctx->GetU32(6));
/* 0x0015f9dc */ { ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(6) + 8u)); }
/* 0x0015f9e0 */ Ps2Memory.StoreDoubleLeft((ctx), ram, 3, ctx->GetU32(17) + 15u);
/* 0x0015f9e4 */ Ps2Memory.StoreDoubleRight((ctx), ram, 3, ctx->GetU32(17) + 8u);
/* 0x0015f9e8 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 16u, ctx->GetU32(4));
/* 0x0015f9ec */ { ctx->SetS32(3, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(17) + 104u)); }
/* 0x0015f9f0 */ { ctx->SetS32(4, (int)(short)Ps2Memory.Read16((ctx), ram, ctx->GetU32(3) + 128u)); }
/* 0x0015f9f4 */ { ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(3) + 132u)); }
/* 0x0015f9f8 */ uint vfn_5_0015f9fc = ctx->GetU32(5);
/* 0x0015f9fc */ { ctx->SetU64(31, 1440116ul); }
/* 0x0015fa00 */ { ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4))); }
/* 0x0015fa04 */ RuntimeDispatcher.CallIndirect(vfn_5_0015f9fc, (ctx), ram);
/* 0x0015fa08 */ { ctx->SetS32(2, 5308416); }
/* 0x0015fa14 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
/* 0x0015fa18 */ { ctx->SetS32(3, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(2) + 4294944432u)); }
/* 0x0015fa1c */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
/* 0x0015fa20 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
/* 0x0015fa24 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 140u, ctx->GetU32(3));
/* 0x0015fa28 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
/* 0x0015fa2c */ Ps2Memory.LoadDoubleLeft((ctx), ram, 7, ctx->GetU32(29) + 71u);
/* 0x0015fa30 */ Ps2Memory.LoadDoubleRight((ctx), ram, 7, ctx->GetU32(29) + 64u);
/* 0x0015fa34 */ { ctx->SetS32(8, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(29) + 72u)); }
/* 0x0015fa38 */ Ps2Memory.StoreDoubleLeft((ctx), ram, 7, ctx->GetU32(17) + 203u);
/* 0x0015fa3c */ Ps2Memory.StoreDoubleRight((ctx), ram, 7, ctx->GetU32(17) + 196u);
/* 0x0015fa40 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 204u, ctx->GetU32(8));
/* 0x0015fa44 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 120u, ctx->GetU32(0));
/* 0x0015fa48 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 136u, ctx->GetU32(0));
/* 0x0015fa4c */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 132u, ctx->GetU32(0));
/* 0x0015fa50 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 192u, ctx->GetU32(0));
/* 0x0015fa54 */ { ctx->SetU64(31, 1440192ul); }
/* 0x0015fa58 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 112u, ctx->GetU32(0));
/* 0x0015fa5c */ sub_002800F0((ctx), ram);
/* 0x0015fa60 */ { ctx->SetS32(6, 4915200); }
/* 0x0015fa64 */ { ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); }
/* 0x0015fa68 */ { ctx->SetS32(6, (ctx->GetS32(6) + 1176)); }
/* 0x0015fa6c */ { ctx->SetU64(31, 1440212ul); }
/* 0x0015fa70 */ { ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0))); }
/* 0x0015fa74 */ sub_002803B0((ctx), ram);
/* 0x0015fa78 */ { ctx->SetU64(31, 1440220ul); }
/* 0x0015fa7c */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
/* 0x0015fa80 */ sub_002800F0((ctx), ram);
/* 0x0015fa84 */ { ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); }
/* 0x0015fa88 */ { ctx->SetU64(31, 1440232ul); }
/* 0x0015fa8c */ { ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); }
/* 0x0015fa90 */ sub_00280538((ctx), ram);
/* 0x0015fa94 */ { ctx->SetS32(2, 4784128); }
/* 0x0015fa98 */ { ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); }
/* 0x0015fa9c */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(2) + 8288u, ctx->GetU32(17));
/* 0x0015faa0 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 276u, ctx->GetU32(0));
/* 0x0015faa4 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 240u, ctx->GetU32(0));
/* 0x0015faa8 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 236u, ctx->GetU32(0));
/* 0x0015faac */ { ctx->SetU64(31, 1440264ul); }
/* 0x0015fab0 */ Ps2Memory.Write32((ctx), ram, ctx->GetU32(17) + 232u, ctx->GetU32(0));
/* 0x0015fab4 */ sub_0017A238((ctx), ram);
/* 0x0015fab8 */ { ctx->SetS32(2, 5308416); }
/* 0x0015fac4 */ { ctx->SetS32(2, (ctx->GetS32(2) + 19376)); }
/* 0x0015fac8 */ { ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), ram, ctx->GetU32(2) + 84u)); }
/* 0x0015facc */ bool bc_0015faf8 = ((ctx->GetU64(4) == ctx->GetU64(0)));
/* 0x0015fad0 */ { ctx->SetS32(6, 4915200); }
/* 0x0015fad4 */ if (!bc_0015faf8)
{
/* 0x0015fad8 */ { ctx->SetS32(7, 4915200); }
/* 0x0015fadc */ { ctx->SetS32(6, (ctx->GetS32(6) + 1200)); }
/* 0x0015fae0 */ { ctx->SetS32(7, (ctx->GetS32(7) + 1232)); }
/* 0x0015fae4 */ { ctx->SetS32(5, 33); }
/* 0x0015fae8 */ { ctx->SetS32(8, 1); }
/* 0x0015faec */ { ctx->SetS32(9, 1); }
/* 0x0015faf0 */ { ctx->SetU64(31, 1440316ul); }
/* 0x0015faf4 */ { ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0))); }
/* 0x0015faf8 */ sub_002BBBF0((ctx), ram);
}
/* 0x0015faf8 */ ctx->SetVec(16, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 192u));
/* 0x0015fafc */ ctx->SetVec(17, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 176u));
/* 0x0015fb00 */ ctx->SetVec(18, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 160u));
/* 0x0015fb04 */ ctx->SetVec(19, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 144u));
/* 0x0015fb08 */ ctx->SetVec(20, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 128u));
/* 0x0015fb0c */ ctx->SetVec(21, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 112u));
/* 0x0015fb10 */ ctx->SetVec(22, Ps2Memory.Read128((ctx), ram, ctx->GetU32(29) + 96u));
/* 0x0015fb14 */ { ctx->SetU64(31, Ps2Memory.Read64((ctx), ram, ctx->GetU32(29) + 80u)); }
/* 0x0015fb18 */ { ctx->SetS32(29, (ctx->GetS32(29) + 208)); }
/* 0x0015fb1c */ RuntimeDispatcher.OnReturn((ctx), (ctx->GetU32(31)));
}
}

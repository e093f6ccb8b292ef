/*
 * Resolves up to two keys into an object, asks that object for an entry, and drives follow-up
 * table calls, leaving a status in register 2: 0, 1 or 3 from the main path, 0 or 1 from a short
 * path, and -1 on failure. The entry point builds a 144-byte frame, saves registers 16–22 and 31,
 * and keeps the first two arguments in registers 16 and 20 while RunBody works. RunBody derives
 * the keys from a selector in the third argument's record (register 21) and resolves each through
 * sub_0021FD00 and sub_002010F8. It holds the resulting object in the stack word at register 29
 * and calls one of that object's table entries, and an entry whose first byte is nonzero passes to
 * ContinueAfterLookup. Failures write code 21, 44 or 45 into the first argument, set a global word
 * to 1, report through the first argument's table and, past a certain point, release the held
 * object; ReportError45 and CallVirtualAndClear are shared tails.
 */
namespace Castaway.Generated;
public static partial class RecompiledFunctions { public static unsafe void sub_00226948(Castaway.Core.CpuContext* ctx,byte* ram){ if(Castaway.Core.RuntimeDispatcher.CheckEntry(0x00226948u,ctx,ram))return;
(*ctx).SetS32(29,((*ctx).GetS32(29)+-144));
(*ctx).SetS32(2,1);
// Registers 16–22 are saved as full 128-bit values and register 31 as 64 bits, because RunBody
// overwrites all of them and the restore block after it reads them back from the same offsets.
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+128),(*ctx).GetVec(16));
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+64),(*ctx).GetVec(20));
(*ctx).SetU64(16,((*ctx).GetU64(4)+(*ctx).GetU64(0)));
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+48),(*ctx).GetVec(21));
(*ctx).SetU64(20,((*ctx).GetU64(5)+(*ctx).GetU64(0)));
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+112),(*ctx).GetVec(17));
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+96),(*ctx).GetVec(18));
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+80),(*ctx).GetVec(19));
Castaway.Core.Ps2Memory.Write128(ctx,ram,(uint)((*ctx).GetU32(29)+32),(*ctx).GetVec(22));
Castaway.Core.Ps2Memory.Write64(ctx,ram,(uint)((*ctx).GetU32(29)+16),(*ctx).GetU64(31));
// RunBody leaves its result in register 2, and the restore block never writes register 2, so the
// value reaches the caller unchanged.
RunBody(ctx,ram);
(*ctx).SetVec(16,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+128)));
(*ctx).SetVec(17,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+112)));
(*ctx).SetVec(18,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+96)));
(*ctx).SetVec(19,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+80)));
(*ctx).SetVec(20,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+64)));
(*ctx).SetVec(21,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+48)));
(*ctx).SetVec(22,Castaway.Core.Ps2Memory.Read128(ctx,ram,(uint)((*ctx).GetU32(29)+32)));
(*ctx).SetU64(31,Castaway.Core.Ps2Memory.Read64(ctx,ram,(uint)((*ctx).GetU32(29)+16)));
(*ctx).SetS32(29,((*ctx).GetS32(29)+144));
// Control leaves through the dispatcher, using the return address restored into register 31,
// rather than through a plain C# return.
Castaway.Core.RuntimeDispatcher.OnReturn(ctx,(*ctx).GetU32(31));

// Registers 16, 20 and 21 hold the first three arguments here. The stack word at register 29 holds
// at most one object pointer at a time, and every exit after that word is zeroed calls table entry
// 24 on any object still held.
static unsafe void RunBody(Castaway.Core.CpuContext* ctx,byte* ram){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(20)+8)));
// Word 8 of the second argument's record is compared with the preset 1. Once ContinueAfterLookup's
// mode-2 branch has stored 1 there, later calls with the same record take this short path.
bool b1=!((*ctx).GetU64(3)==(*ctx).GetU64(2));
(*ctx).SetU64(21,((*ctx).GetU64(6)+(*ctx).GetU64(0)));
if(!b1){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+80)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+168)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+172)));
// Table calls follow one pattern. A table holds a signed 16-bit adjustment at offset k and a
// function address at k+4, and the function is called with register 4 set to object + adjustment.
// The first argument's table pointer sits at its offset 80, and the held objects' table pointers
// sit at their offset 0.
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226998u);
(*ctx).SetS32(4,((*ctx).GetS32(16)+(*ctx).GetS32(4)));
// Register 31 is loaded just before each call with the address that call returns to.
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(3,1);
// Normalizes the call's result to 0 or 1: any nonzero value, such as 0x40, gives 1, and zero gives
// 0.
if((*ctx).GetU64(2)==0UL){
(*ctx).SetU64(3,(*ctx).GetU64(0));
}
(*ctx).SetU64(2,((*ctx).GetU64(3)+(*ctx).GetU64(0)));
return;
}
(*ctx).SetS32(3,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(21)+2)));
(*ctx).SetS32(17,(-65536));
(*ctx).SetS32(19,(-65536));
(*ctx).SetU64(17,((*ctx).GetU64(17)|65535));
(*ctx).SetU64(2,((*ctx).GetU64(3)^1));
// Registers 17 and 19 start as all ones (0xFFFF0000 | 0xFFFF = -1), meaning there is no primary
// key and no fallback key. The 16-bit selector at offset 2 of the third argument's record decides
// how the primary key is found.
bool b2=!((*ctx).GetU64(2)==(*ctx).GetU64(0));
(*ctx).SetU64(19,((*ctx).GetU64(19)|65535));
// Selector 1 reads the primary key from a fixed global word.
if(!b2){
(*ctx).SetS32(2,4784128);
(*ctx).SetS32(17,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+10392)));
}
else{
(*ctx).SetU64(2,((*ctx).GetU64(3)^2));
bool b3=!((*ctx).GetU64(2)==(*ctx).GetU64(0));
(*ctx).SetU64(2,((*ctx).GetU64(3)^3));
// Selectors 2 and 3 follow word 16 of the second argument's record, then that record's word 4, and
// take word 4 or word 8 respectively as the primary key. The fallback key in register 19 stays -1
// for them.
if(!b3){
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(20)+16)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+4)));
(*ctx).SetS32(17,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+4)));
}
else if((*ctx).GetU64(2)==(*ctx).GetU64(0)){
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(20)+16)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+4)));
(*ctx).SetS32(17,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+8)));
}
else{
(*ctx).SetU64(31,0x226a08u);
(*ctx).SetU64(4,((*ctx).GetU64(20)+(*ctx).GetU64(0)));
// Any other selector calls sub_001E3AA0 with the second argument and sorts the low 16 bits of its
// result into a class in register 2: 0–255 gives 0, 256–4095 gives 1, 4096–8191 gives 2, 8192–9000
// gives 3, and 9001 and above gives 0.
sub_001E3AA0(ctx,ram);
(*ctx).SetU64(3,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetU64(2,((*ctx).GetU64(3)&65535));
(*ctx).SetU64(2,(((*ctx).GetU64(2)<256)?1UL:0UL));
bool b4=!((*ctx).GetU64(2)==(*ctx).GetU64(0));
(*ctx).SetU64(2,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
// Each range test subtracts the range start and masks to 16 bits, so one unsigned comparison
// checks both bounds. For 0x1100: (0x1100−0x100)&0xFFFF = 0x1000, which is not below 3840.
// (0x1100−0x2000)&0xFFFF = 0xF100, which is not below 809. 0x0100 is below 4096, so the class is
// 2.
if(!b4){
(*ctx).SetS32(2,((*ctx).GetS32(3)+(-256)));
(*ctx).SetU64(2,((*ctx).GetU64(2)&65535));
(*ctx).SetU64(2,(((*ctx).GetU64(2)<3840)?1UL:0UL));
bool b5=!((*ctx).GetU64(2)==(*ctx).GetU64(0));
(*ctx).SetS32(2,1);
if(!b5){
(*ctx).SetS32(2,((*ctx).GetS32(3)+(-8192)));
(*ctx).SetU64(2,((*ctx).GetU64(2)&65535));
(*ctx).SetU64(2,(((*ctx).GetU64(2)<809)?1UL:0UL));
bool b6=!((*ctx).GetU64(2)==(*ctx).GetU64(0));
(*ctx).SetS32(2,3);
if(!b6){
(*ctx).SetS32(2,((*ctx).GetS32(3)+(-4096)));
(*ctx).SetU64(2,((*ctx).GetU64(2)&65535));
(*ctx).SetU64(2,(((*ctx).GetU64(2)<4096)?1UL:0UL));
bool b7=!((*ctx).GetU64(2)==(*ctx).GetU64(0));
(*ctx).SetS32(2,2);
// No range matched, so the class is 0.
if(!b7){
(*ctx).SetU64(2,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
}
}
}
}
(*ctx).SetU64(3,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetS32(2,2);
// Class 2 takes the primary key from offset 4 and the fallback key from offset 8, and class 3
// swaps them, as selectors 2 and 3 read offsets 4 and 8. Classes 0 and 1 leave both keys at -1, which ends in error 45.
bool b8=!((*ctx).GetU64(3)==(*ctx).GetU64(2));
(*ctx).SetS32(2,3);
if(!b8){
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(20)+16)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+4)));
(*ctx).SetS32(19,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+8)));
(*ctx).SetS32(17,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+4)));
}
else if((*ctx).GetU64(3)==(*ctx).GetU64(2)){
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(20)+16)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+4)));
(*ctx).SetS32(19,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+4)));
(*ctx).SetS32(17,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+8)));
}
}
}
(*ctx).SetS32(2,(-65536));
(*ctx).SetU64(2,((*ctx).GetU64(2)|65535));
// With no primary key, the method fails with code 45 at once. The stack word has not been zeroed
// yet, so no release is attempted and -1 is returned.
bool b9=!((*ctx).GetU64(17)==(*ctx).GetU64(2));
(*ctx).SetS32(4,5308416);
if(!b9){
(*ctx).SetS32(2,1);
// Failure reporting stores 1 in a global word, stores the code in the 16-bit field at offset 72 of
// the first argument, and calls the first argument's table entry 56 with the code in register 5.
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetS32(4)+-22272),(*ctx).GetU32(2));
(*ctx).SetS32(3,45);
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+80)));
(*ctx).SetS32(5,45);
Castaway.Core.Ps2Memory.Write16(ctx,ram,(uint)((*ctx).GetU32(16)+72),(ushort)((*ctx).GetU32(3)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(2)+56)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+60)));
uint nextFunction=(*ctx).GetU32(3);
(*ctx).SetU64(31,0x226ad0u);
(*ctx).SetS32(4,((*ctx).GetS32(16)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(2,(-1));
return;
}
(*ctx).SetS32(2,5308416);
(*ctx).SetU64(5,((*ctx).GetU64(17)+(*ctx).GetU64(0)));
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetS32(2)+-22884)));
(*ctx).SetU64(22,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetU64(31,0x226af0u);
// The held-object word is zeroed before the first resolve, because the assignment logic below
// compares against it and releases whatever it contains.
Castaway.Core.Ps2Memory.Write32(ctx,ram,(*ctx).GetU32(29),(*ctx).GetU32(0));
// sub_0021FD00 takes the global word and the key. Its result goes to sub_002010F8 along with
// result+8, the 16-bit value at the start of the third argument's record, a fixed 32-bit constant
// in register 7 and 2 in register 8, and the object it returns lands in register 17.
sub_0021FD00(ctx,ram);
(*ctx).SetU64(4,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetS32(5,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(*ctx).GetU32(21)));
(*ctx).SetS32(7,1807941632);
(*ctx).SetS32(6,((*ctx).GetS32(4)+8));
(*ctx).SetU64(7,((*ctx).GetU64(7)|31685));
(*ctx).SetU64(31,0x226b0cu);
(*ctx).SetS32(8,2);
sub_002010F8(ctx,ram);
(*ctx).SetU64(17,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
// The held-object word is replaced only when the new pointer differs from it. In that case entry
// 16 runs on the new object if it is non-null, then entry 24 runs on the old one if it is
// non-null, and only then is the word overwritten. In both cases register 7 ends up holding the
// word's value.
bool b10=(*ctx).GetU64(17)==(*ctx).GetU64(2);
(*ctx).SetS32(7,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if(!b10){
bool b11=(*ctx).GetU64(17)==(*ctx).GetU64(0);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if(!b11){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(17)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+16)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+20)));
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226b38u);
(*ctx).SetS32(4,((*ctx).GetS32(17)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
}
if((*ctx).GetU64(5)==(*ctx).GetU64(0)){
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetU32(29)+0),(*ctx).GetU32(17));
}
else{
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226b58u);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetU32(29)+0),(*ctx).GetU32(17));
}
(*ctx).SetS32(7,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
}
// Register 18 is cleared first so that a missing object counts as a failed lookup. Otherwise entry
// 128 is called with the byte at offset 4 of the third argument's record in register 5 and -1 in
// register 6, and its result becomes register 18.
bool b12=(*ctx).GetU64(7)==(*ctx).GetU64(0);
(*ctx).SetU64(18,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
if(!b12){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(7)+0)));
(*ctx).SetS32(6,(-1));
(*ctx).SetZ32(5,(uint)Castaway.Core.Ps2Memory.Read8(ctx,ram,(uint)((*ctx).GetU32(21)+4)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+128)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+132)));
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226b84u);
(*ctx).SetS32(4,((*ctx).GetS32(7)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetU64(18,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
}
// The lookup succeeds only when register 18 is non-null and its first byte, read as signed, is
// nonzero. ContinueAfterLookup then receives word 180 of the first argument in register 4.
if(!((*ctx).GetU64(18)==(*ctx).GetU64(0))){
(*ctx).SetS32(2,(int)((sbyte)Castaway.Core.Ps2Memory.Read8(ctx,ram,(uint)((*ctx).GetU32(18)+0))));
if(!((*ctx).GetU64(2)==(*ctx).GetU64(0))){
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+180)));
ContinueAfterLookup(ctx,ram);
return;
}
}
(*ctx).SetS32(2,(-65536));
(*ctx).SetU64(2,((*ctx).GetU64(2)|65535));
// If a fallback key is set, control moves to the second attempt below with register 4 reloaded
// from the saved base. With no fallback key, a second global word decides between returning 0 and
// failing with code 44.
if(!((*ctx).GetU64(19)==(*ctx).GetU64(2))){
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(22)+-22884)));
}
else{
(*ctx).SetS32(3,4784128);
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+9260)));
bool b13=(*ctx).GetU64(2)==(*ctx).GetU64(0);
(*ctx).SetS32(7,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if(!b13){
bool b14=!((*ctx).GetU64(7)==(*ctx).GetU64(0));
(*ctx).SetS32(4,5308416);
// Code 44 is raised only when that global word is nonzero and no object is held.
if(!b14){
(*ctx).SetS32(2,1);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetS32(4)+-22272),(*ctx).GetU32(2));
(*ctx).SetS32(3,44);
Castaway.Core.Ps2Memory.Write16(ctx,ram,(uint)((*ctx).GetU32(16)+72),(ushort)((*ctx).GetU32(3)));
(*ctx).SetS32(5,44);
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+80)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(2)+56)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+60)));
uint nextFunction=(*ctx).GetU32(3);
(*ctx).SetU64(31,0x226becu);
(*ctx).SetS32(4,((*ctx).GetS32(16)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
// The held word is read again after the report call, and if it holds an object, entry 24 is called
// on it before -1 is returned.
bool b15=(*ctx).GetU64(5)==(*ctx).GetU64(0);
(*ctx).SetS32(2,(-1));
if(b15){
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint releaseFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226c0cu);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(releaseFunction,ctx,ram);
(*ctx).SetS32(2,(-1));
return;
}
}
// Reached when the global word is zero or an object is held. It returns 0, first calling entry 24
// on the held object if there is one.
if((*ctx).GetU64(7)==(*ctx).GetU64(0)){
(*ctx).SetU64(2,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(7)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
(*ctx).SetS32(4,((*ctx).GetS32(7)+(*ctx).GetS32(4)));
CallVirtualAndClear(ctx,ram);
return;
}
(*ctx).SetU64(31,0x226c3cu);
(*ctx).SetU64(5,((*ctx).GetU64(19)+(*ctx).GetU64(0)));
// The second attempt repeats the resolve, the held-word assignment and the entry-128 lookup with
// the fallback key from register 19. There is no further key, so a failure here ends in 0 or code
// 44.
sub_0021FD00(ctx,ram);
(*ctx).SetU64(4,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetS32(5,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(*ctx).GetU32(21)));
(*ctx).SetS32(7,1807941632);
(*ctx).SetS32(6,((*ctx).GetS32(4)+8));
(*ctx).SetU64(7,((*ctx).GetU64(7)|31685));
(*ctx).SetU64(31,0x226c58u);
(*ctx).SetS32(8,2);
sub_002010F8(ctx,ram);
(*ctx).SetU64(17,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
bool b16=(*ctx).GetU64(17)==(*ctx).GetU64(2);
(*ctx).SetS32(7,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if(!b16){
bool b17=(*ctx).GetU64(17)==(*ctx).GetU64(0);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if(!b17){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(17)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+16)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+20)));
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226c84u);
(*ctx).SetS32(4,((*ctx).GetS32(17)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
}
if((*ctx).GetU64(5)==(*ctx).GetU64(0)){
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetU32(29)+0),(*ctx).GetU32(17));
}
else{
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226ca4u);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetU32(29)+0),(*ctx).GetU32(17));
}
(*ctx).SetS32(7,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
}
// Register 18 is not cleared on this attempt. If no object is held, it still carries the first
// attempt's value, which already failed the byte test.
bool b18=(*ctx).GetU64(7)==(*ctx).GetU64(0);
(*ctx).SetS32(6,(-1));
if(!b18){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(7)+0)));
(*ctx).SetZ32(5,(uint)Castaway.Core.Ps2Memory.Read8(ctx,ram,(uint)((*ctx).GetU32(21)+4)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+128)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+132)));
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226cccu);
(*ctx).SetS32(4,((*ctx).GetS32(7)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetU64(18,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
}
bool b19=(*ctx).GetU64(18)==(*ctx).GetU64(0);
(*ctx).SetS32(3,4784128);
if(!b19){
(*ctx).SetS32(2,(int)((sbyte)Castaway.Core.Ps2Memory.Read8(ctx,ram,(uint)((*ctx).GetU32(18)+0))));
if(!((*ctx).GetU64(2)==(*ctx).GetU64(0))){
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+180)));
ContinueAfterLookup(ctx,ram);
return;
}
(*ctx).SetS32(3,4784128);
}
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+9260)));
bool b20=(*ctx).GetU64(2)==(*ctx).GetU64(0);
(*ctx).SetS32(7,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if(!b20){
bool b21=!((*ctx).GetU64(7)==(*ctx).GetU64(0));
(*ctx).SetS32(4,5308416);
if(!b21){
(*ctx).SetS32(2,1);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetS32(4)+-22272),(*ctx).GetU32(2));
(*ctx).SetS32(3,44);
Castaway.Core.Ps2Memory.Write16(ctx,ram,(uint)((*ctx).GetU32(16)+72),(ushort)((*ctx).GetU32(3)));
(*ctx).SetS32(5,44);
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+80)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(2)+56)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+60)));
uint nextFunction=(*ctx).GetU32(3);
(*ctx).SetU64(31,0x226d24u);
(*ctx).SetS32(4,((*ctx).GetS32(16)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
bool b22=(*ctx).GetU64(5)==(*ctx).GetU64(0);
(*ctx).SetS32(2,(-1));
if(b22){
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint releaseFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226d44u);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(releaseFunction,ctx,ram);
(*ctx).SetS32(2,(-1));
return;
}
}
if((*ctx).GetU64(7)==(*ctx).GetU64(0)){
(*ctx).SetU64(2,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(7)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
(*ctx).SetS32(4,((*ctx).GetS32(7)+(*ctx).GetS32(4)));
CallVirtualAndClear(ctx,ram);
}

// Runs after a successful lookup, with register 18 holding the found entry, register 4 holding
// word 180 of the first argument and the held word occupied. It first calls sub_00255750 with
// register 4 and the 16-bit value at offset 4 of the second argument's record, and a zero result
// fails with code 21.
static unsafe void ContinueAfterLookup(Castaway.Core.CpuContext* ctx,byte* ram){
(*ctx).SetU64(31,0x226d74u);
(*ctx).SetS32(5,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(20)+4)));
sub_00255750(ctx,ram);
// Only whether this call succeeded is kept. The mode byte at offset 5 of the third argument's
// record drives the rest, and sub_00255750 is called again below wherever its result is needed.
if(!((*ctx).GetU64(2)==(*ctx).GetU64(0))){
(*ctx).SetZ32(6,(uint)Castaway.Core.Ps2Memory.Read8(ctx,ram,(uint)((*ctx).GetU32(21)+5)));
}
else{
(*ctx).SetS32(4,5308416);
(*ctx).SetS32(2,1);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetS32(4)+-22272),(*ctx).GetU32(2));
(*ctx).SetS32(3,21);
Castaway.Core.Ps2Memory.Write16(ctx,ram,(uint)((*ctx).GetU32(16)+72),(ushort)((*ctx).GetU32(3)));
(*ctx).SetS32(5,21);
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+80)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(2)+56)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+60)));
uint nextFunctionElse=(*ctx).GetU32(3);
(*ctx).SetU64(31,0x226da8u);
(*ctx).SetS32(4,((*ctx).GetS32(16)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunctionElse,ctx,ram);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
bool b22=(*ctx).GetU64(5)==(*ctx).GetU64(0);
(*ctx).SetS32(2,(-1));
if(b22){
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint releaseFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226dc8u);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(releaseFunction,ctx,ram);
(*ctx).SetS32(2,(-1));
return;
}
(*ctx).SetS32(2,1);
// Mode 1 makes the sub_00255750 result both register 19 and the call target in register 17. Mode 0
// stores that result in register 19 and uses the first argument as the target. Both set the flag
// in register 21 to 1.
bool b23=(*ctx).GetU64(6)==(*ctx).GetU64(2);
(*ctx).SetU64(21,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
if(b23){
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+180)));
(*ctx).SetS32(21,1);
(*ctx).SetU64(31,0x226e28u);
(*ctx).SetS32(5,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(20)+4)));
sub_00255750(ctx,ram);
(*ctx).SetU64(19,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
(*ctx).SetU64(17,((*ctx).GetU64(19)+(*ctx).GetU64(0)));
}
else{
(*ctx).SetU64(2,(((*ctx).GetS64(6)<2)?1UL:0UL));
bool b24=(*ctx).GetU64(2)==(*ctx).GetU64(0);
(*ctx).SetS32(2,2);
if(!b24){
bool b25=(*ctx).GetU64(6)==(*ctx).GetU64(0);
(*ctx).SetU64(17,((*ctx).GetU64(16)+(*ctx).GetU64(0)));
if(b25){
(*ctx).SetS32(5,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(20)+4)));
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(17)+180));
(*ctx).SetS32(21,1);
(*ctx).SetU64(31,0x226e44u);
sub_00255750(ctx,ram);
(*ctx).SetU64(19,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
}
else{
(*ctx).SetS32(4,5308416);
// ReportError45 needs register 4 to hold this global base, because it addresses the flag word from
// it.
ReportError45(ctx,ram);
return;
}
}
else{
// Mode 2 works like mode 0 but leaves the flag at 0, and any other mode value fails with code 45.
bool b26=(*ctx).GetU64(6)==(*ctx).GetU64(2);
(*ctx).SetU64(17,((*ctx).GetU64(16)+(*ctx).GetU64(0)));
if(b26){
(*ctx).SetS32(5,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(20)+4)));
(*ctx).SetS32(4,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(17)+180));
(*ctx).SetU64(31,0x226e44u);
sub_00255750(ctx,ram);
(*ctx).SetU64(19,((*ctx).GetU64(2)+(*ctx).GetU64(0)));
}
else{
(*ctx).SetS32(4,5308416);
ReportError45(ctx,ram);
return;
}
}
}
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(19)+236)));
(*ctx).SetU64(5,((*ctx).GetU64(18)+(*ctx).GetU64(0)));
(*ctx).SetS32(18,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+12)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(18)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+72)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+76)));
// Word 236 of register 19 leads through its word 12 to an object in register 18, whose entry 72 is
// called with the found entry in register 5. Only the low 16 bits of the result count: the shift
// pair sign-extends them into register 7, so 0x00010000 becomes 0 and 0x0000FFFF becomes -1.
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226ec0u);
(*ctx).SetS32(4,((*ctx).GetS32(18)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(2,((*ctx).GetS32(2)<<16));
(*ctx).SetS32(7,((*ctx).GetS32(2)>>16));
// A zero 16-bit value makes the result 0. From here register 16 holds the result instead of the
// object; the prologue saved its old value, so the caller never sees this reuse.
if((*ctx).GetU64(7)==(*ctx).GetU64(0)){
(*ctx).SetU64(16,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
}
else{
bool b28=(*ctx).GetU64(21)==(*ctx).GetU64(0);
(*ctx).SetU64(5,((*ctx).GetU64(18)+(*ctx).GetU64(0)));
// With the flag set, the target's entry 80 is called with register 18, the 16-bit value at offset
// 192 of register 19, the 16-bit value from above and 0. A nonzero answer gives result 1, and zero
// gives 0.
if(!b28){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(17)+80)));
(*ctx).SetS32(6,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(19)+192)));
(*ctx).SetU64(8,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+80)));
(*ctx).SetU64(16,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+84)));
uint stateFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226ef8u);
(*ctx).SetS32(4,((*ctx).GetS32(17)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(stateFunction,ctx,ram);
(*ctx).SetS32(3,1);
if((*ctx).GetU64(2)!=0){
(*ctx).SetU64(16,(*ctx).GetU64(3));
}
}
else if(!((*ctx).GetU64(17)==(*ctx).GetU64(16))){
(*ctx).SetU64(16,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
}
else{
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(17)+80)));
(*ctx).SetU64(5,((*ctx).GetU64(19)+(*ctx).GetU64(0)));
(*ctx).SetU64(6,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
(*ctx).SetU64(8,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+232)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+236)));
// In mode 2, the target's entry 232 is called with register 19 in register 5, zeros in registers 6
// and 8, and the 16-bit value still in register 7.
uint stateFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226f2cu);
(*ctx).SetS32(4,((*ctx).GetS32(17)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(stateFunction,ctx,ram);
// On success, 1 is stored into word 8 of the second argument's record and the result becomes 3. On
// failure, the held object is released and 0 is returned directly.
if(!((*ctx).GetU64(2)==(*ctx).GetU64(0))){
(*ctx).SetS32(2,1);
(*ctx).SetS32(16,3);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetU32(20)+8),(*ctx).GetU32(2));
}
else{
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
if((*ctx).GetU64(5)==(*ctx).GetU64(0)){
(*ctx).SetU64(2,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
CallVirtualAndClear(ctx,ram);
return;
}
}
}
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
// This exit calls entry 24 on the held object if there is one. Register 2 is set to the result (0,
// 1 or 3) both before and after that call, since the call may change register 2.
bool b32=(*ctx).GetU64(5)==(*ctx).GetU64(0);
(*ctx).SetU64(2,((*ctx).GetU64(16)+(*ctx).GetU64(0)));
if(!b32){
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint releaseFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226f88u);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(releaseFunction,ctx,ram);
(*ctx).SetU64(2,((*ctx).GetU64(16)+(*ctx).GetU64(0)));
}
}

// Shared tail for code 45. It expects register 4 to hold the global base and register 16 the first
// argument, reports the code like the other failures, calls entry 24 on any held object and leaves
// -1 in register 2.
static unsafe void ReportError45(Castaway.Core.CpuContext* ctx,byte* ram){
(*ctx).SetS32(2,1);
Castaway.Core.Ps2Memory.Write32(ctx,ram,(uint)((*ctx).GetS32(4)+-22272),(*ctx).GetU32(2));
(*ctx).SetS32(3,45);
Castaway.Core.Ps2Memory.Write16(ctx,ram,(uint)((*ctx).GetU32(16)+72),(ushort)((*ctx).GetU32(3)));
(*ctx).SetS32(5,45);
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(16)+80)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(2)+56)));
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(2)+60)));
uint nextFunction=(*ctx).GetU32(3);
(*ctx).SetU64(31,0x226e78u);
(*ctx).SetS32(4,((*ctx).GetS32(16)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetS32(5,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(*ctx).GetU32(29)));
bool b27=(*ctx).GetU64(5)==(*ctx).GetU64(0);
(*ctx).SetS32(2,(-1));
// If no object is held, it returns at once with register 2 already set to -1.
if(b27){
return;
}
(*ctx).SetS32(3,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(5)+0)));
(*ctx).SetS32(4,(int)(short)Castaway.Core.Ps2Memory.Read16(ctx,ram,(uint)((*ctx).GetU32(3)+24)));
(*ctx).SetS32(2,(int)Castaway.Core.Ps2Memory.Read32(ctx,ram,(uint)((*ctx).GetU32(3)+28)));
uint releaseFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226e98u);
(*ctx).SetS32(4,((*ctx).GetS32(5)+(*ctx).GetS32(4)));
Castaway.Core.RuntimeDispatcher.CallIndirect(releaseFunction,ctx,ram);
(*ctx).SetS32(2,(-1));
}

// Expects register 2 to hold a function address and register 4 its adjusted object pointer. It
// makes the call and then forces register 2 to 0, so the caller's result is 0 whatever the call
// returned.
static unsafe void CallVirtualAndClear(Castaway.Core.CpuContext* ctx,byte* ram){
uint nextFunction=(*ctx).GetU32(2);
(*ctx).SetU64(31,0x226f58u);
Castaway.Core.RuntimeDispatcher.CallIndirect(nextFunction,ctx,ram);
(*ctx).SetU64(2,((*ctx).GetU64(0)+(*ctx).GetU64(0)));
}
}
}

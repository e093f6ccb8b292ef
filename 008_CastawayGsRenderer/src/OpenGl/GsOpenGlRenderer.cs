/*
 * Draws GS output with OpenGL 4.6 direct-state-access calls through Silk.NET, along three paths
 * that share one GL context held in _gl. RenderBatch uploads a batch's vertices and replays each
 * draw call into an offscreen framebuffer. For each call it sets scissor, depth, color mask, blend
 * and alpha-test state from the draw context and fills a per-draw uniform block, then blits the
 * result to the default framebuffer. RenderFrame copies guest VRAM into a storage buffer, runs a
 * compute shader that unswizzles the display buffer into _displayTexture, and draws that texture
 * as one full-screen triangle. RenderOverlay builds text and plank quads from a glyph atlas for
 * the FPS, loading and quit-sign overlays. Initialize has to run first, since the render methods
 * return at once while IsInitialized is false; batch textures live in a hash-and-size cache with
 * first-in-first-out eviction, and Dispose deletes the GL objects.
 */
using Castaway.GsRenderer.Gs;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

using System.Numerics;
using System.Runtime.InteropServices;

namespace Castaway.GsRenderer.OpenGl;

/// <summary>
/// Native OpenGL 4.6 rendering device for Castaway's perspective-correct PS2 GS triangle geometry and VRAM hardware decoding.
/// </summary>
public sealed partial class GsOpenGlRenderer : IDisposable
{
    /// <summary>
    /// Null until Initialize stores the context; the public render and dispose paths return early
    /// while it is null.
    /// </summary>
    private GL? _gl;
    /// <summary>
    /// Storage buffer holding a copy of guest VRAM, GsSwizzle.VramByteSize bytes; RenderFrame
    /// refreshes it and binds it at storage binding 0 for the unswizzle shader.
    /// </summary>
    private uint _vramSsbo;
    /// <summary>
    /// Uniform buffer for GsComputeDisplayParams at uniform binding 1, read by both the unswizzle
    /// compute shader and the primitive vertex shader; RenderBatch and RenderFrame each rewrite the
    /// whole block before use, so neither depends on what the other left there.
    /// </summary>
    private uint _paramsUbo;
    /// <summary>
    /// RGBA8 texture of OutputWidth by OutputHeight pixels that the compute pass writes and the
    /// present pass samples; it is recreated on a scale change because its storage is immutable.
    /// </summary>
    private uint _displayTexture;
    /// <summary>
    /// Vertex array with no attributes, bound because core-profile draws need a VAO; the present
    /// shader derives its positions from gl_VertexID.
    /// </summary>
    private uint _emptyVao;

    private uint _unswizzleComputeProgram;
    private uint _presentGraphicsProgram;

    /// <summary>
    /// Vertex buffer sized for GsPrimitiveBatch.MaxVertices vertices; RenderBatch overwrites its
    /// start with each batch, and draw calls address it by StartVertex.
    /// </summary>
    private uint _primitiveVbo;
    private uint _primitiveVao;
    /// <summary>
    /// Uniform buffer for GsGlDrawParams at binding 2, rewritten per draw call only when the
    /// parameters change.
    /// </summary>
    private uint _drawParamsUbo;
    private uint _primitiveProgram;
    /// <summary>
    /// 1x1 opaque white texture bound on unit 0 when a draw has texturing off or a texture index
    /// outside the batch's list.
    /// </summary>
    private uint _dummyWhiteTex;
    /// <summary>
    /// Cache size at which GetOrUploadBatchTexture starts deleting the oldest upload before adding
    /// a new one.
    /// </summary>
    private const int MaxGpuCachedTextures = 512;
    /// <summary>
    /// Four linear-filter samplers indexed by Wms + 2 * Wmt: bit 0 picks clamp-to-edge for S and
    /// bit 1 for T, otherwise repeat. For example Wms 1 and Wmt 0 give index 1, clamped
    /// horizontally and repeating vertically.
    /// </summary>
    private readonly uint[] _linearSamplers = new uint[4];
    /// <summary>
    /// Maps (texture hash, width, height) to a GL texture name, so the same hash at another size
    /// gets its own entry.
    /// </summary>
    private readonly Dictionary<(ulong Hash, int W, int H), uint> _gpuTexCache = new(256);
    /// <summary>
    /// Keys in upload order; eviction dequeues from here and cache hits do not requeue, so the
    /// oldest upload goes first regardless of recent use.
    /// </summary>
    private readonly Queue<(ulong Hash, int W, int H)> _gpuTexOrder = new(MaxGpuCachedTextures);

    /// <summary>
    /// Offscreen target for RenderBatch: an RGBA8 color texture plus a 24-bit depth renderbuffer,
    /// rebuilt by EnsureBatchFramebuffer only when the requested size differs from the stored width
    /// and height.
    /// </summary>
    private uint _batchFbo;
    private uint _batchColorTex;
    private uint _batchDepthRbo;
    private int _batchFboWidth;
    private int _batchFboHeight;

    /// <summary>
    /// GL objects for the text overlays (glyph atlas, vertex buffer, vertex array, program),
    /// created by InitializeFpsOverlayDsa.
    /// </summary>
    private uint _fpsFontTex;
    private uint _fpsVbo;
    private uint _fpsVao;
    private uint _fpsProgram;
    /// <summary>
    /// Capacity of the overlay vertex buffer and of the per-call stack array: 384 vertices are 64
    /// quads of six vertices, and Add drops any quad past that.
    /// </summary>
    private const int FpsOverlayMaxVerts = 384;
    /// <summary>
    /// Glyph rows for the overlay font, seven per glyph, with the low five bits as pixels and bit 4
    /// as the leftmost column; the array index is the glyph number returned by RenderOverlay's
    /// character switch, so entries must keep their order.
    /// </summary>
    private static readonly byte[][] FpsGlyphs =
    [
        [0x0E,0x11,0x13,0x15,0x19,0x11,0x0E], // 0
        [0x04,0x0C,0x04,0x04,0x04,0x04,0x0E], // 1
        [0x0E,0x11,0x01,0x02,0x04,0x08,0x1F], // 2
        [0x1F,0x02,0x04,0x02,0x01,0x11,0x0E], // 3
        [0x02,0x06,0x0A,0x12,0x1F,0x02,0x02], // 4
        [0x1F,0x10,0x1E,0x01,0x01,0x11,0x0E], // 5
        [0x06,0x08,0x10,0x1E,0x11,0x11,0x0E], // 6
        [0x1F,0x01,0x02,0x04,0x08,0x08,0x08], // 7
        [0x0E,0x11,0x11,0x0E,0x11,0x11,0x0E], // 8
        [0x0E,0x11,0x11,0x0F,0x01,0x02,0x0C], // 9
        [0x1F,0x10,0x10,0x1E,0x10,0x10,0x10], // F
        [0x1E,0x11,0x11,0x1E,0x10,0x10,0x10], // P
        [0x0F,0x10,0x10,0x0E,0x01,0x01,0x1E], // S
        [0x00,0x04,0x04,0x00,0x04,0x04,0x00], // :
        [0x00,0x00,0x00,0x00,0x00,0x0C,0x0C], // .
        [0x1F,0x1F,0x1F,0x1F,0x1F,0x1F,0x1F], // full block / background
        [0x10,0x10,0x10,0x10,0x10,0x10,0x1F], // L
        [0x0E,0x11,0x11,0x11,0x11,0x11,0x0E], // O
        [0x0E,0x11,0x11,0x1F,0x11,0x11,0x11], // A
        [0x1E,0x11,0x11,0x11,0x11,0x11,0x1E], // D
        [0x0E,0x04,0x04,0x04,0x04,0x04,0x0E], // I
        [0x11,0x19,0x15,0x13,0x11,0x11,0x11], // N
        [0x0E,0x11,0x10,0x17,0x11,0x11,0x0E], // G
        [0x0E,0x11,0x10,0x10,0x10,0x11,0x0E], // C
        [0x1E,0x11,0x11,0x1E,0x14,0x12,0x11], // R
        [0x1F,0x10,0x10,0x1E,0x10,0x10,0x1F], // E
        [0x0E,0x11,0x11,0x11,0x15,0x12,0x0D], // Q
        [0x11,0x11,0x11,0x11,0x11,0x11,0x0E], // U
        [0x1F,0x04,0x04,0x04,0x04,0x04,0x04], // T
        [0x11,0x1B,0x15,0x15,0x11,0x11,0x11], // M
        [0x07,0x02,0x02,0x02,0x02,0x12,0x0C], // J
    ];
    /// <summary>
    /// Chosen once per process: the Portuguese label when CASTAWAY_LANGUAGE starts with pt in any
    /// letter case, the English label otherwise.
    /// </summary>
    private static readonly string LoadingLabel = (Environment.GetEnvironmentVariable("CASTAWAY_LANGUAGE") ?? "")
        .StartsWith("pt", StringComparison.OrdinalIgnoreCase) ? "CARREGANDO" : "LOADING";

    /// <summary>
    /// Initial PS2 display/nominal width used by non-menu integer presentation modes.
    /// </summary>
    public int BaseDisplayWidth { get; private set; } = 640;

    /// <summary>
    /// Initial PS2 display/nominal height used by non-menu integer presentation modes.
    /// </summary>
    public int BaseDisplayHeight { get; private set; } = 448;

    /// <summary>
    /// Active native integer resolution multiplier for GPU unswizzle and rendering (1x to 8x).
    /// </summary>
    public int ScaleMultiplier { get; private set; } = 1;
    /// <summary>
    /// GL texture names whose PcTextures replacement differs in size from the GS texture; draws
    /// that bind one of them get CustomSize 1 so the shader rescales texel coordinates.
    /// </summary>
    private readonly HashSet<uint> _customSized = new();
    /// <summary>
    /// Optional replacement source, consulted once per cache key when GetOrUploadBatchTexture first
    /// uploads a texture.
    /// </summary>
    public PcTextures? PcTextures { get; set; }

    /// <summary>
    /// Vertex shader that maps GS screen-space primitive positions to clip space.
    /// </summary>
    public const string PrimitiveVertexShaderSource = """
        #version 460 core
        layout(location = 0) in vec4 aPosition;
        layout(location = 1) in vec4 aColor;
        layout(location = 2) in vec3 aStq;
        layout(location = 3) in vec2 aUv;

        layout(std140, binding = 1) uniform GsDisplayParams {
            int uDispFbpBlock;
            int uDispFbwPixels;
            int uDispFpsm;
            int uDispCbpBlock;
            int uDispCpsm;
            int uDisplayWidth;
            int uDisplayHeight;
            int uDispScaleMultiplier;
        } uDisplay;

        out vec4 vColor;
        out vec3 vStq;
        out vec2 vUv;

        void main() {
            vColor = aColor;
            vStq = aStq;
            vUv = aUv;

            float clipX = (aPosition.x / (float(uDisplay.uDisplayWidth) * 0.5)) - 1.0;
            float clipY = 1.0 - (aPosition.y / (float(uDisplay.uDisplayHeight) * 0.5));
            float clipZ = aPosition.z * 2.0 - 1.0;

            gl_Position = vec4(clipX, clipY, clipZ, 1.0);
        }
        """;

    /// <summary>
    /// Fragment alpha works on a 0 to 128 scale where 128 means one: modulate uses (tA * vA)
    /// &gt;&gt; 7, and fragBlend.a is fragA / 128, clamped. The stored alpha is fragA / 255, so bit
    /// 7 of the stored byte is the bit that FBA sets and the destination alpha test reads. When
    /// blend C selects destination alpha, fragBlend.a is instead the stored byte / 128, clamped.
    /// </summary>
    public const string PrimitiveFragmentShaderSource = """
        #version 460 core
        in vec4 vColor;
        in vec3 vStq;
        in vec2 vUv;
        layout(location = 0, index = 0) out vec4 fragColor;
        layout(location = 0, index = 1) out vec4 fragBlend;

        layout(binding = 0) uniform sampler2D uTex;
        layout(binding = 1) uniform sampler2D uDstTex;

        layout(std140, binding = 2) uniform GsDrawParams {
            int uTme;
            int uFst;
            int uTw;
            int uTh;

            int uTcc;
            int uTfx;
            int uAte;
            int uAtst;

            int uAref;
            int uAfail;
            int uZte;
            int uWms;

            int uWmt;
            int uMinU;
            int uMaxU;
            int uMinV;

            int uMaxV;
            int uLinearFilter;
            int uAfailMode;
            int uFba;

            int uDate;
            int uDatm;
            int uCustomSize;
            int uDstBlend;
        };

        int applyWrap(int coord, int size, int mode, int minVal, int maxVal) {
            if (mode == 0) { // REPEAT
                return coord & (max(1, size) - 1);
            } else if (mode == 1) { // CLAMP
                return clamp(coord, 0, size - 1);
            } else if (mode == 2) { // REGION_CLAMP
                return clamp(coord, minVal, maxVal);
            } else { // REGION_REPEAT
                return (coord & minVal) | maxVal;
            }
        }

        vec4 readTexel(int tx, int ty) {
            return texelFetch(uTex, ivec2(tx, ty), 0);
        }

        int customCoord(int high, float scale, int nativeSize, int mode, int low, int top, int limit) {
            float original = (float(high)+0.5)/scale;
            int cell = int(floor(original));
            int wrapped = applyWrap(cell,nativeSize,mode,low,top);
            float fraction = fract(original);
            if ((mode==1 || mode==2) && cell!=wrapped) fraction = cell<wrapped ? 0.0 : 0.99999;
            return clamp(int(floor((float(wrapped)+fraction)*scale)),0,limit-1);
        }
        vec4 customTexel(ivec2 p, vec2 scale, ivec2 size) {
            return readTexel(customCoord(p.x,scale.x,uTw,uWms,uMinU,uMaxU,size.x),
                             customCoord(p.y,scale.y,uTh,uWmt,uMinV,uMaxV,size.y));
        }
        vec4 sampleTexture(float uCoord, float vCoord) {
            if (uCustomSize==2) return texture(uTex,vec2(uCoord,vCoord)/vec2(uTw,uTh));
            if (uCustomSize!=0) {
                ivec2 size = textureSize(uTex,0);
                vec2 scale = vec2(size)/vec2(uTw,uTh);
                vec2 uv = vec2(uCoord,vCoord)*scale;
                if (uLinearFilter==0) return customTexel(ivec2(floor(uv)),scale,size);
                uv -= vec2(0.5);
                ivec2 p=ivec2(floor(uv));
                vec2 t=fract(uv);
                return mix(mix(customTexel(p,scale,size),customTexel(p+ivec2(1,0),scale,size),t.x),
                           mix(customTexel(p+ivec2(0,1),scale,size),customTexel(p+ivec2(1,1),scale,size),t.x),t.y);
            }
            if (uLinearFilter != 0) {
                float fU = uCoord - 0.5;
                float fV = vCoord - 0.5;
                int tx0 = int(floor(fU));
                int ty0 = int(floor(fV));
                int tx1 = tx0 + 1;
                int ty1 = ty0 + 1;

                float fracU = fU - float(tx0);
                float fracV = fV - float(ty0);

                tx0 = applyWrap(tx0, uTw, uWms, uMinU, uMaxU);
                ty0 = applyWrap(ty0, uTh, uWmt, uMinV, uMaxV);
                tx1 = applyWrap(tx1, uTw, uWms, uMinU, uMaxU);
                ty1 = applyWrap(ty1, uTh, uWmt, uMinV, uMaxV);

                vec4 c00 = readTexel(tx0, ty0);
                vec4 c10 = readTexel(tx1, ty0);
                vec4 c01 = readTexel(tx0, ty1);
                vec4 c11 = readTexel(tx1, ty1);

                vec4 top = mix(c00, c10, fracU);
                vec4 bot = mix(c01, c11, fracU);
                return mix(top, bot, fracV);
            } else {
                int tx = int(floor(uCoord));
                int ty = int(floor(vCoord));
                tx = applyWrap(tx, uTw, uWms, uMinU, uMaxU);
                ty = applyWrap(ty, uTh, uWmt, uMinV, uMaxV);
                return readTexel(tx, ty);
            }
        }

        void main() {
            if (uDate != 0) {
                int dstA = int(round(texelFetch(uDstTex, ivec2(gl_FragCoord.xy), 0).a * 255.0));
                if (((dstA >> 7) & 1) != uDatm) {
                    discard;
                }
            }

            vec3 fragRgb = vColor.rgb;
            int fragA = int(round(vColor.a * 128.0));

            if (uTme != 0) {
                float uCoord, vCoord;
                if (uFst != 0) {
                    uCoord = vUv.x;
                    vCoord = vUv.y;
                } else {
                    float invQ = (abs(vStq.z) > 1e-6) ? (1.0 / vStq.z) : 1.0;
                    uCoord = (vStq.x * invQ) * float(uTw);
                    vCoord = (vStq.y * invQ) * float(uTh);
                }

                vec4 tex = sampleTexture(uCoord, vCoord);
                int tA = int(round(tex.a * 255.0));
                int vA = fragA;

                if (uTfx == 0) { // Modulate
                    fragRgb = clamp(tex.rgb * vColor.rgb, 0.0, 1.0);
                    fragA = (uTcc != 0) ? ((tA * vA) >> 7) : vA;
                } else if (uTfx == 1) { // Decal
                    fragRgb = tex.rgb;
                    fragA = (uTcc != 0) ? tA : vA;
                } else if (uTfx == 2) { // Highlight
                    float af = float(vA) / 255.0;
                    fragRgb = clamp(tex.rgb * vColor.rgb + af, 0.0, 1.0);
                    fragA = (uTcc != 0) ? min(255, tA + vA) : vA;
                } else { // Highlight2
                    float af = float(vA) / 255.0;
                    fragRgb = clamp(tex.rgb * vColor.rgb + af, 0.0, 1.0);
                    fragA = (uTcc != 0) ? tA : vA;
                }
            } else {
                fragRgb = clamp(vColor.rgb * (128.0 / 255.0), 0.0, 1.0);
            }

            // Alpha Test
            if (uAte != 0 && uAfailMode != 2) {
                bool pass = true;
                if (uAtst == 0) pass = false;
                else if (uAtst == 2) pass = (fragA < uAref);
                else if (uAtst == 3) pass = (fragA <= uAref);
                else if (uAtst == 4) pass = (fragA == uAref);
                else if (uAtst == 5) pass = (fragA >= uAref);
                else if (uAtst == 6) pass = (fragA > uAref);
                else if (uAtst == 7) pass = (fragA != uAref);

                if (uAfailMode == 0) {
                    if (!pass) discard;
                } else {
                    if (pass) discard;
                }
            }

            float sourceAlpha=clamp((uDstBlend != 0 ? texelFetch(uDstTex, ivec2(gl_FragCoord.xy), 0).a * 255.0 : float(fragA))/128.0,0.0,1.0);
            if (uFba != 0) {
                fragA = fragA | 128;
            }

            fragColor = vec4(fragRgb, clamp(float(fragA) / 255.0, 0.0, 1.0));
            fragBlend = vec4(0.0, 0.0, 0.0, sourceAlpha);
        }
        """;

    /// <summary>
    /// Compute Shader that executes extremely fast parallel PS2 block/column unswizzle.
    /// Reads the 4 MB VRAM block directly from the OpenGL SSBO and writes to the output texture.
    /// </summary>
    public const string UnswizzleComputeShaderSource = """
        #version 460 core
        layout(local_size_x = 16, local_size_y = 16, local_size_z = 1) in;

        layout(std430, binding = 0) readonly buffer GsVramBuffer {
            uint VramWords[];
        };

        layout(std140, binding = 1) uniform GsDisplayParams {
            int uFbpBlock;
            int uFbwPixels;
            int uFpsm;
            int uCbpBlock;
            int uCpsm;
            int uDisplayWidth;
            int uDisplayHeight;
            int uScaleMultiplier;
        };

        layout(rgba8, binding = 0) writeonly uniform image2D uOutImage;

        const int BlockTable32[32] = int[32](
             0,  1,  4,  5, 16, 17, 20, 21,
             2,  3,  6,  7, 18, 19, 22, 23,
             8,  9, 12, 13, 24, 25, 28, 29,
            10, 11, 14, 15, 26, 27, 30, 31
        );

        const int BlockTable16[32] = int[32](
             0,  2,  8, 10,
             1,  3,  9, 11,
             4,  6, 12, 14,
             5,  7, 13, 15,
            16, 18, 24, 26,
            17, 19, 25, 27,
            20, 22, 28, 30,
            21, 23, 29, 31
        );

        const int BlockTable16S[32] = int[32](
             0,  2, 16, 18,
             1,  3, 17, 19,
             8, 10, 24, 26,
             9, 11, 25, 27,
             4,  6, 20, 22,
             5,  7, 21, 23,
            12, 14, 28, 30,
            13, 15, 29, 31
        );

        const int ColumnWordTable32[64] = int[64](
             0,  1,  4,  5,  8,  9, 12, 13,
             2,  3,  6,  7, 10, 11, 14, 15,
            16, 17, 20, 21, 24, 25, 28, 29,
            18, 19, 22, 23, 26, 27, 30, 31,
            32, 33, 36, 37, 40, 41, 44, 45,
            34, 35, 38, 39, 42, 43, 46, 47,
            48, 49, 52, 53, 56, 57, 60, 61,
            50, 51, 54, 55, 58, 59, 62, 63
        );

        const int ColumnHalfwordTable16[128] = int[128](
              0,   1,   4,   5,   8,   9,  12,  13,  16,  17,  20,  21,  24,  25,  28,  29,
              2,   3,   6,   7,  10,  11,  14,  15,  18,  19,  22,  23,  26,  27,  30,  31,
             32,  33,  36,  37,  40,  41,  44,  45,  48,  49,  52,  53,  56,  57,  60,  61,
             34,  35,  38,  39,  42,  43,  46,  47,  50,  51,  54,  55,  58,  59,  62,  63,
             64,  65,  68,  69,  72,  73,  76,  77,  80,  81,  84,  85,  88,  89,  92,  93,
             66,  67,  70,  71,  74,  75,  78,  79,  82,  83,  86,  87,  90,  91,  94,  95,
             96,  97, 100, 101, 104, 105, 108, 109, 112, 113, 116, 117, 120, 121, 124, 125,
             98,  99, 102, 103, 106, 107, 110, 111, 114, 115, 118, 119, 122, 123, 126, 127
        );

        uint readPixel32(int baseBlock, int bwPixels, int x, int y) {
            int pagesPerRow = max(1, bwPixels >> 6);
            int pageX = x >> 6;
            int pageY = y >> 5;
            int pageBlockBase = baseBlock + (pageY * pagesPerRow + pageX) * 32;
            int bx = (x & 63) >> 3;
            int by = (y & 31) >> 3;
            int blockInPage = BlockTable32[(by << 3) + bx];
            int blockIdx = (pageBlockBase + blockInPage) & 0x3FFF;
            int wordInBlock = ColumnWordTable32[((y & 7) << 3) + (x & 7)];
            int wordIndex = ((blockIdx << 6) + wordInBlock) & 0xFFFFF;
            return VramWords[wordIndex];
        }

        uint readPixel16(int baseBlock, int bwPixels, int x, int y, bool is16S) {
            int pagesPerRow = max(1, bwPixels >> 6);
            int pageX = x >> 6;
            int pageY = y >> 6;
            int pageBlockBase = baseBlock + (pageY * pagesPerRow + pageX) * 32;

            int bx = (x & 63) >> 4;
            int by = (y & 63) >> 3;
            int blockInPage = is16S ? BlockTable16S[(by << 2) + bx] : BlockTable16[(by << 2) + bx];
            int blockIdx = (pageBlockBase + blockInPage) & 0x3FFF;

            int px = x & 15;
            int py = y & 7;
            int halfwordInBlock = ColumnHalfwordTable16[(py << 4) + px];
            int halfwordIndex = ((blockIdx << 7) + halfwordInBlock) & 0x1FFFFF;

            uint word = VramWords[halfwordIndex >> 1];
            uint c16 = ((halfwordIndex & 1) != 0) ? (word >> 16) : (word & 0xFFFFu);

            uint r5 = c16 & 0x1Fu;
            uint g5 = (c16 >> 5) & 0x1Fu;
            uint b5 = (c16 >> 10) & 0x1Fu;
            uint a1 = (c16 >> 15) & 1u;

            uint r8 = (r5 << 3) | (r5 >> 2);
            uint g8 = (g5 << 3) | (g5 >> 2);
            uint b8 = (b5 << 3) | (b5 >> 2);
            uint a8 = (a1 != 0u) ? 255u : 0u;

            return r8 | (g8 << 8) | (b8 << 16) | (a8 << 24);
        }

        void main() {
            ivec2 outCoord = ivec2(gl_GlobalInvocationID.xy);
            int outW = uDisplayWidth * uScaleMultiplier;
            int outH = uDisplayHeight * uScaleMultiplier;
            if (outCoord.x >= outW || outCoord.y >= outH)
                return;

            int srcX = outCoord.x / max(1, uScaleMultiplier);
            int srcY = outCoord.y / max(1, uScaleMultiplier);

            uint raw;
            if (uFpsm == 0x02) {
                raw = readPixel16(uFbpBlock, uFbwPixels, srcX, srcY, false);
            } else if (uFpsm == 0x0A) {
                raw = readPixel16(uFbpBlock, uFbwPixels, srcX, srcY, true);
            } else {
                raw = readPixel32(uFbpBlock, uFbwPixels, srcX, srcY);
            }

            float r = float(raw & 0xFFu) / 255.0;
            float g = float((raw >> 8) & 0xFFu) / 255.0;
            float b = float((raw >> 16) & 0xFFu) / 255.0;

            imageStore(uOutImage, outCoord, vec4(r, g, b, 1.0));
        }
        """;

    /// <summary>
    /// Shader that presents the unswizzled output as a full-screen triangle.
    /// </summary>
    public const string PresentVertexShaderSource = """
        #version 460 core
        out vec2 vUv;
        void main() {
            vec2 pos = vec2((gl_VertexID << 1) & 2, gl_VertexID & 2);
            vUv = vec2(pos.x, 1.0 - pos.y);
            gl_Position = vec4(pos * 2.0 - 1.0, 0.0, 1.0);
        }
        """;

    /// <summary>
    /// In the present pair, the vertex shader turns vertex IDs 0, 1, 2 into (0,0), (2,0), (0,2).
    /// These become clip positions (-1,-1), (3,-1), (-1,3): one triangle covering the viewport,
    /// with vUv flipped vertically. This fragment shader copies the display texture's color and
    /// forces alpha to 1.
    /// </summary>
    public const string PresentFragmentShaderSource = """
        #version 460 core
        in vec2 vUv;
        out vec4 fragColor;
        layout(binding = 0) uniform sampler2D uDisplayTex;
        void main() {
            fragColor = vec4(texture(uDisplayTex, vUv).rgb, 1.0);
        }
        """;

    /// <summary>
    /// Size of the display texture and of the compute grid: base size times scale, so 640 x 448 at
    /// scale 2 gives 1280 x 896.
    /// </summary>
    public int OutputWidth => BaseDisplayWidth * ScaleMultiplier;
    public int OutputHeight => BaseDisplayHeight * ScaleMultiplier;
    /// <summary>
    /// Set only at the end of Initialize and cleared by Dispose; render and resize paths skip their
    /// GL work while it is false.
    /// </summary>
    public bool IsInitialized { get; private set; }

    /// <summary>
    /// Exposes the native OpenGL 4.6 VRAM SSBO handle for event logging and high-speed data injection.
    /// </summary>
    public uint VramSsboHandle => _vramSsbo;

    /// <summary>
    /// Exposes the final unswizzled RGBA8 display texture handle.
    /// </summary>
    public uint DisplayTextureHandle => _displayTexture;

    /// <summary>
    /// Creates native window options requesting an OpenGL 4.6 Core Profile context with at least 24-bit depth.
    /// </summary>
    public static WindowOptions CreateOpenGl46WindowOptions(
        string title = "The Sims 2: Castaway (PS2 Static Recompilation)",
        int width = 1280,
        int height = 896)
    {
        // Starts from the Silk.NET defaults and overrides only title, size, API and depth bits.
        var options = WindowOptions.Default;
        options.Title = title;
        options.Size = new Silk.NET.Maths.Vector2D<int>(width, height);
        // Requests a forward-compatible 4.6 core context, which the direct-state-access calls and
        // the version 460 shaders below need.
        options.API = new GraphicsAPI(
            ContextAPI.OpenGL,
            ContextProfile.Core,
            ContextFlags.ForwardCompatible,
            new APIVersion(4, 6));
        // Depth request for the default framebuffer; the batch pass renders depth into its own
        // 24-bit renderbuffer.
        options.PreferredDepthBufferBits = 24;
        return options;
    }

    /// <summary>
    /// Initializes OpenGL 4.6 native resources (SSBO buffers, UBO buffers, textures, and compute/graphics pipelines).
    /// </summary>
    public unsafe void Initialize(GL gl, int baseWidth = 640, int baseHeight = 448, int scaleMultiplier = 1)
    {
        // Sizes are clamped before any GL object is created, because the display texture and
        // compute grid derive from them: Initialize(gl, 32, 500, 12) ends with 64 x 500 at scale
        // 8.
        _gl = gl;
        BaseDisplayWidth = Math.Max(64, baseWidth);
        BaseDisplayHeight = Math.Max(64, baseHeight);
        ScaleMultiplier = Math.Clamp(scaleMultiplier, 1, 8);

        // 1. Create SSBO VRAM Buffer (4 MB mapped directly to OpenGL 4.6 DSA)
        gl.CreateBuffers(1, out _vramSsbo);
        // Immutable storage with DynamicStorageBit and no initial data, so contents change only
        // through NamedBufferSubData; RenderFrame uploads the first real VRAM.
        gl.NamedBufferStorage(
            _vramSsbo,
            (nuint)GsSwizzle.VramByteSize,
            null,
            BufferStorageMask.DynamicStorageBit);

        // 2. Create Uniform Buffer (UBO) for display parameters
        gl.CreateBuffers(1, out _paramsUbo);
        // Sized from the C# struct, which has to match the std140 GsDisplayParams block of eight
        // ints in both shaders that read it.
        gl.NamedBufferStorage(
            _paramsUbo,
            (nuint)sizeof(GsComputeDisplayParams),
            null,
            BufferStorageMask.DynamicStorageBit);

        // Runs after _gl and the sizes are set, since it reads both and returns at once while _gl
        // is null.
        CreateDisplayTextureDsa();

        // Builds the four samplers described at _linearSamplers; RenderBatch binds one to unit 0
        // only for draws on the hardware linear-filter path.
        for (int i = 0; i < 4; i++)
        {
            gl.CreateSamplers(1, out _linearSamplers[i]);
            uint s = _linearSamplers[i];
            gl.SamplerParameter(s, GLEnum.TextureMinFilter, (int)TextureMinFilter.Linear);
            gl.SamplerParameter(s, GLEnum.TextureMagFilter, (int)TextureMagFilter.Linear);
            gl.SamplerParameter(s, GLEnum.TextureWrapS, (i & 1) == 0 ? (int)TextureWrapMode.Repeat : (int)GLEnum.ClampToEdge);
            gl.SamplerParameter(s, GLEnum.TextureWrapT, (i & 2) == 0 ? (int)TextureWrapMode.Repeat : (int)GLEnum.ClampToEdge);
        }

        // 4. Create Dummy VAO for full-screen triangle
        gl.CreateVertexArrays(1, out _emptyVao);

        // 5. Compile Compute and Graphics Pipelines
        _unswizzleComputeProgram = CompileComputeProgram(gl, UnswizzleComputeShaderSource);
        // A compile or link failure throws InvalidOperationException, leaving IsInitialized false
        // and the GL objects created so far in place.
        _presentGraphicsProgram = CompileGraphicsProgram(gl, PresentVertexShaderSource, PresentFragmentShaderSource);

        // 6. Create Vertex Buffer (300,000 vertices)
        gl.CreateBuffers(1, out _primitiveVbo);
        // Immutable vertex storage; each batch upload writes VertexCount vertices from offset 0,
        // so VertexCount must not exceed MaxVertices.
        gl.NamedBufferStorage(
            _primitiveVbo,
            (nuint)(GsPrimitiveBatch.MaxVertices * sizeof(GsGlVertex)),
            null,
            BufferStorageMask.DynamicStorageBit);

        // 7. Create VAO for Primitive Vertices
        gl.CreateVertexArrays(1, out _primitiveVao);
        // Attribute layout of the primitive vertex shader: position vec4 at byte 0, color vec4 at
        // 16, STQ vec3 at 32 and UV vec2 at 44, all from buffer binding 0; these offsets must
        // match GsGlVertex's field order.
        gl.EnableVertexArrayAttrib(_primitiveVao, 0);
        gl.VertexArrayAttribFormat(_primitiveVao, 0, 4, VertexAttribType.Float, false, 0);
        gl.VertexArrayAttribBinding(_primitiveVao, 0, 0);

        gl.EnableVertexArrayAttrib(_primitiveVao, 1);
        gl.VertexArrayAttribFormat(_primitiveVao, 1, 4, VertexAttribType.Float, false, (uint)(sizeof(float) * 4));
        gl.VertexArrayAttribBinding(_primitiveVao, 1, 0);

        gl.EnableVertexArrayAttrib(_primitiveVao, 2);
        gl.VertexArrayAttribFormat(_primitiveVao, 2, 3, VertexAttribType.Float, false, (uint)(sizeof(float) * 8));
        gl.VertexArrayAttribBinding(_primitiveVao, 2, 0);

        gl.EnableVertexArrayAttrib(_primitiveVao, 3);
        gl.VertexArrayAttribFormat(_primitiveVao, 3, 2, VertexAttribType.Float, false, (uint)(sizeof(float) * 11));
        gl.VertexArrayAttribBinding(_primitiveVao, 3, 0);

        // Attaches the VBO to binding 0 with a stride of sizeof(GsGlVertex), so any bytes after UV
        // are skipped per vertex.
        gl.VertexArrayVertexBuffer(_primitiveVao, 0, _primitiveVbo, 0, (uint)sizeof(GsGlVertex));

        // 8. Create Uniform Buffer for Draw Parameters
        gl.CreateBuffers(1, out _drawParamsUbo);
        // Sized from GsGlDrawParams, which has to mirror the fragment shader's GsDrawParams block:
        // 24 ints in the same order, uTme through uDstBlend.
        gl.NamedBufferStorage(
            _drawParamsUbo,
            (nuint)sizeof(GsGlDrawParams),
            null,
            BufferStorageMask.DynamicStorageBit);

        // 9. Compile Primitive Shader Program
        _primitiveProgram = CompileGraphicsProgram(gl, PrimitiveVertexShaderSource, PrimitiveFragmentShaderSource);

        // 10. Create 1x1 Dummy White Texture for untextured draw calls
        gl.CreateTextures(TextureTarget.Texture2D, 1, out _dummyWhiteTex);
        // Immutable 1x1 RGBA8 storage filled with one all-ones pixel, so any sample from it is
        // opaque white.
        gl.TextureStorage2D(_dummyWhiteTex, 1, SizedInternalFormat.Rgba8, 1, 1);
        uint whitePixel = 0xFFFFFFFFu;
        gl.TextureSubImage2D(_dummyWhiteTex, 0, 0, 0, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, &whitePixel);

        // Built last; a failure here still throws before IsInitialized is set.
        InitializeFpsOverlayDsa(gl);

        // Set only after every step above succeeded, so the render entry points stay inert if any
        // of them threw.
        IsInitialized = true;
    }

    /// <summary>
    /// Recreates the final presentation texture at the exact active native internal-resolution scale.
    /// Filtering remains nearest so the scene stays crisp rather than smoothing it.
    /// </summary>
    private void CreateDisplayTextureDsa()
    {
        // Without a context there is nothing to rebuild; Initialize calls this again once _gl is
        // set.
        if (_gl is null)
        {
            return;
        }

        // Textures made with TextureStorage2D cannot be resized, so the old one is deleted and a
        // new one allocated at the current OutputWidth and OutputHeight.
        if (_displayTexture != 0)
        {
            _gl.DeleteTexture(_displayTexture);
            _displayTexture = 0;
        }

        _gl.CreateTextures(TextureTarget.Texture2D, 1, out _displayTexture);
        _gl.TextureStorage2D(
            _displayTexture,
            1,
            SizedInternalFormat.Rgba8,
            (uint)OutputWidth,
            (uint)OutputHeight);
        // Nearest filtering with edge clamp keeps each window pixel a copy of one unswizzled pixel
        // when the present pass scales the texture.
        int nearest = (int)TextureMinFilter.Nearest;
        int clampToEdge = (int)TextureWrapMode.ClampToEdge;
        _gl.TextureParameter(_displayTexture, TextureParameterName.TextureMinFilter, nearest);
        _gl.TextureParameter(_displayTexture, TextureParameterName.TextureMagFilter, nearest);
        _gl.TextureParameter(_displayTexture, TextureParameterName.TextureWrapS, clampToEdge);
        _gl.TextureParameter(_displayTexture, TextureParameterName.TextureWrapT, clampToEdge);
    }

    /// <summary>
    /// Clamps to 1..8 and does nothing when the value is unchanged; before Initialize only the
    /// property changes, and Initialize then overwrites it with its own clamped argument.
    /// </summary>
    public void SetResolutionScale(int scaleMultiplier)
    {
        int next = Math.Clamp(scaleMultiplier, 1, 8);
        if (next == ScaleMultiplier) return;
        ScaleMultiplier = next;
        if (IsInitialized) CreateDisplayTextureDsa();
    }

    /// <summary>
    /// Reuses the target when it exists at the same clamped size; otherwise deletes the old
    /// framebuffer, color texture and depth renderbuffer and builds new ones. Sizes below 1 become
    /// 1, so a 0 x 0 viewport still gets a 1 x 1 target.
    /// </summary>
    private void EnsureBatchFramebuffer(int width, int height)
    {
        int w = Math.Max(1, width);
        int h = Math.Max(1, height);
        if (_batchFbo != 0 && _batchFboWidth == w && _batchFboHeight == h) return;
        if (_batchFbo != 0) _gl!.DeleteFramebuffer(_batchFbo);
        if (_batchColorTex != 0) _gl!.DeleteTexture(_batchColorTex);
        if (_batchDepthRbo != 0) _gl!.DeleteRenderbuffer(_batchDepthRbo);
        _gl!.CreateTextures(TextureTarget.Texture2D, 1, out _batchColorTex);
        // RGBA8 color target; the fragment shader reads it back as uDstTex with texelFetch, and
        // RenderBatch blits it to the default framebuffer.
        _gl.TextureStorage2D(_batchColorTex, 1, SizedInternalFormat.Rgba8, (uint)w, (uint)h);
        _gl.TextureParameter(_batchColorTex, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
        _gl.TextureParameter(_batchColorTex, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);
        _gl.TextureParameter(_batchColorTex, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToEdge);
        _gl.TextureParameter(_batchColorTex, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToEdge);
        _gl.CreateRenderbuffers(1, out _batchDepthRbo);
        // 24-bit depth with no stencil; RenderBatch clears it at the start of every batch.
        _gl.NamedRenderbufferStorage(_batchDepthRbo, InternalFormat.DepthComponent24, (uint)w, (uint)h);
        _gl.CreateFramebuffers(1, out _batchFbo);
        _gl.NamedFramebufferTexture(_batchFbo, FramebufferAttachment.ColorAttachment0, _batchColorTex, 0);
        _gl.NamedFramebufferRenderbuffer(_batchFbo, FramebufferAttachment.DepthAttachment, RenderbufferTarget.Renderbuffer, _batchDepthRbo);
        _batchFboWidth = w;
        _batchFboHeight = h;
    }

    /// <summary>
    /// Renders a batch of vertices to the 3D scene viewport with native GPU Scissor Test and Depth Mask routing.
    /// </summary>
    public unsafe void RenderBatch(GsPrimitiveBatch batch, GsProcessor gs, int viewportWidth, int viewportHeight, byte[]? vramOverride = null, int outputX = 0, int outputY = 0, int outputWidth = 0, int outputHeight = 0) => RenderBatch(batch, gs, viewportWidth, viewportHeight, vramOverride, outputX, outputY, outputWidth, outputHeight, false);

    /// <summary>
    /// Draws one batch into the offscreen target and copies the result back to the window rectangle
    /// outputX, outputY, outputWidth, outputHeight. viewportWidth and viewportHeight set the
    /// target's pixel size, so both blits rescale when they differ from the output size.
    /// </summary>
    public unsafe void RenderBatch(GsPrimitiveBatch batch, GsProcessor gs, int viewportWidth, int viewportHeight, byte[]? vramOverride, int outputX, int outputY, int outputWidth, int outputHeight, bool clearBackground)
    {
        // Nothing happens before Initialize or for an empty batch; the window is then left
        // untouched.
        if (!IsInitialized || _gl is null) return;
        if (batch.VertexCount == 0) return;
        // A non-positive output size means the window rectangle has the viewport's size.
        outputWidth = outputWidth > 0 ? outputWidth : viewportWidth;
        outputHeight = outputHeight > 0 ? outputHeight : viewportHeight;

        // Local caches of the last color and depth masks; -1 and null match no real value, so the
        // first call always reaches GL.
        int previousColorMask = -1;
        bool? previousDepthMask = null;
        void SetColorMask(bool red, bool green, bool blue, bool alpha)
        {
            int bits = (red ? 1 : 0) | (green ? 2 : 0) | (blue ? 4 : 0) | (alpha ? 8 : 0);
            if (bits == previousColorMask) return;
            _gl.ColorMask(red, green, blue, alpha);
            previousColorMask = bits;
        }
        void SetDepthMask(bool write)
        {
            if (write == previousDepthMask) return;
            _gl.DepthMask(write);
            previousDepthMask = write;
        }

        // The target must have the right size before the blit below writes into it.
        EnsureBatchFramebuffer(viewportWidth, viewportHeight);
        // Decal/fix passes read frame memory. A draw can finish entirely in the render target,
        // so scissor must never leak into the subsequent framebuffer clear/readback.
        _gl.Disable(EnableCap.ScissorTest);
        // Masks are opened first because glClear honours the color and depth write masks, and a
        // mask left from an earlier batch would keep stale contents.
        SetColorMask(true, true, true, true);
        SetDepthMask(true);
        // Without a clear, the window pixels under the output rectangle are copied into the
        // target, scaled to the viewport size, so blending and destination-alpha reads see what is
        // already on screen.
        if (!clearBackground)
        {
            _gl.BlitNamedFramebuffer(
                0, _batchFbo,
                outputX, outputY, outputX + outputWidth, outputY + outputHeight,
                0, 0, viewportWidth, viewportHeight,
                ClearBufferMask.ColorBufferBit, BlitFramebufferFilter.Nearest);
        }
        _gl.BindFramebuffer(FramebufferTarget.Framebuffer, _batchFbo);
        // Depth is cleared to 0, the lowest value, because GS depth tests map to GEQUAL and
        // GREATER here: any fragment passes GEQUAL against a fresh buffer. The color clear, when
        // requested, is opaque black.
        _gl.ClearDepth(0.0f);
        if (clearBackground)
        {
            _gl.ClearColor(0f, 0f, 0f, 1f);
        }
        _gl.Clear(ClearBufferMask.DepthBufferBit | (clearBackground ? ClearBufferMask.ColorBufferBit : 0));

        // Pins the vertex array and copies only the first VertexCount vertices; draw calls index
        // into this prefix by StartVertex.
        fixed (GsGlVertex* verticesPtr = batch.Vertices)
        {
            _gl.NamedBufferSubData(
                _primitiveVbo,
                0,
                (nuint)(batch.VertexCount * sizeof(GsGlVertex)),
                verticesPtr);
        }

        // The viewport covers the whole target, which also makes gl_FragCoord line up with texel
        // coordinates for the uDstTex reads.
        _gl.Viewport(0, 0, (uint)viewportWidth, (uint)viewportHeight);
        _gl.UseProgram(_primitiveProgram);

        // Only the display size fields are set, the rest are zero. The vertex shader divides by
        // half of them: with 640 x 448 a GS x of 0 maps to clip -1, 320 to 0 and 640 to 1, y is
        // flipped so 0 is the top, and z in 0..1 becomes window depth 0..1.
        var displayParams = new GsComputeDisplayParams
        {
            DisplayWidth = Math.Max(1, BaseDisplayWidth),
            DisplayHeight = Math.Max(1, BaseDisplayHeight),
            ScaleMultiplier = Math.Max(1, ScaleMultiplier)
        };
        _gl.NamedBufferSubData(_paramsUbo, 0, (nuint)sizeof(GsComputeDisplayParams), &displayParams);
        // Binding 1 feeds the vertex shader's display block and binding 2 the fragment shader's
        // draw block; both stay bound for the whole loop.
        _gl.BindBufferBase(BufferTargetARB.UniformBuffer, 1, _paramsUbo);
        _gl.BindBufferBase(BufferTargetARB.UniformBuffer, 2, _drawParamsUbo);
        _gl.BindVertexArray(_primitiveVao);

        // Scale from GS display pixels to target pixels, used for scissor rectangles: a 1280 x 896
        // viewport over a 640 x 448 base gives 2.0 on both axes.
        float scaleX = (float)viewportWidth / BaseDisplayWidth;
        float scaleY = (float)viewportHeight / BaseDisplayHeight;
        // Last state sent to GL, compared per draw to skip redundant texture, sampler, uniform,
        // scissor, depth and blend calls. The -1 values and the unset flag force the first draw to
        // set everything, and the zero default scissor cannot match since widths are at least 1.
        uint boundTexId = 0;
        uint boundSampler = 0;
        GsGlDrawParams previousParams = default;
        bool haveParams = false;
        (int X, int Y, int W, int H) previousScissor = default;
        int previousDepthState = -1, previousBlendState = -1;

        // Recognises one pair of consecutive draw calls. Call i is textured, alpha-tested with
        // ATST 5, AREF 64, AFAIL 0 and TCC 1, depth-tested with ZTST 2 while writing depth, and
        // uses the texture with one fixed hash. Call i + 1 uses the same texture with TCC 0 and no
        // alpha test, blend or destination alpha test, plus the same primitive type, scissor,
        // offsets, context and frame and Z buffers. Any mismatch, or i being the last call,
        // returns false.
        static bool HasStripedShirtLining(GsPrimitiveBatch batch, int i)
        {
            ref var lining = ref batch.DrawCalls[i].DrawContext;
            if (!lining.Tme || !lining.Ate || lining.Atst != 5 || lining.Aref != 64 ||
                lining.Afail != 0 || lining.Tcc != 1 || lining.Abe || lining.Date ||
                !lining.Zte || lining.Zmsk || lining.Ztst != 2 ||
                i + 1 >= batch.DrawCallCount || (uint)lining.TexIndex >= (uint)batch.Textures.Count ||
                batch.Textures[lining.TexIndex].Hash64 != 5526701306038204900UL)
            {
                return false;
            }
            ref var cap = ref batch.DrawCalls[i];
            ref var color = ref batch.DrawCalls[i + 1];
            ref var colorContext = ref color.DrawContext;
            return cap.PrimType == GsPrimitiveType.Triangle &&
                   color.PrimType == cap.PrimType && cap.Scx0 == color.Scx0 &&
                   cap.Scx1 == color.Scx1 && cap.Scy0 == color.Scy0 &&
                   cap.Scy1 == color.Scy1 && cap.Ofx == color.Ofx && cap.Ofy == color.Ofy &&
                   colorContext.Context == lining.Context && colorContext.FbpBlock == lining.FbpBlock &&
                   colorContext.ZbpBlock == lining.ZbpBlock && colorContext.Zpsm == lining.Zpsm &&
                   colorContext.Fbmsk == 0 && lining.Fbmsk == 0 && colorContext.Tme &&
                   colorContext.TexIndex == lining.TexIndex && colorContext.Tcc == 0 &&
                   !colorContext.Ate && !colorContext.Abe && !colorContext.Date &&
                   colorContext.Zte && !colorContext.Zmsk && colorContext.Ztst == 2;
        }

        // Scissor stays on for the loop and is turned off again before the final blit, which the
        // scissor test would otherwise clip.
        _gl.Enable(EnableCap.ScissorTest);
        int drawCallCount = batch.DrawCallCount;
        // pair holds the index still to draw after a swap. When calls k and k + 1 match
        // HasStripedShirtLining, iteration k draws k + 1 and iteration k + 1 draws k, so the two
        // run in reverse order and k + 1 is not tested as the start of another pair.
        int pair = -1;
        for (int i = 0; i < drawCallCount; i++)
        {
            int drawIndex = i;
            if (pair >= 0) { drawIndex = pair; pair = -1; }
            else if (HasStripedShirtLining(batch, i)) { pair = i; drawIndex = i + 1; }

            ref var dc = ref batch.DrawCalls[drawIndex];
            ref var ctx = ref dc.DrawContext;

            // GS scissor bounds are inclusive: Scx0 0 and Scx1 639 give a width of 640.
            int scxWidth = dc.Scx1 - dc.Scx0 + 1;
            int scyHeight = dc.Scy1 - dc.Scy0 + 1;

            // Scaled to target pixels and flipped to GL's bottom-left origin. With scaleY 2 and an
            // 896-pixel viewport, Scy0 100 and Scy1 199 give offset 200, height 200 and GL y 896 -
            // 400 = 496. Width and height are at least 1 and the origin at least 0.
            int scOffsetX = (int)(dc.Scx0 * scaleX);
            int scOffsetY = (int)(dc.Scy0 * scaleY);
            int scWidth = Math.Max(1, (int)(scxWidth * scaleX));
            int scHeight = Math.Max(1, (int)(scyHeight * scaleY));
            int scOffsetYGl = viewportHeight - (scOffsetY + scHeight);
            var scissor = (Math.Max(0, scOffsetX), Math.Max(0, scOffsetYGl), scWidth, scHeight);
            if (scissor != previousScissor)
            {
                _gl.Scissor(scissor.Item1, scissor.Item2, (uint)scWidth, (uint)scHeight);
                previousScissor = scissor;
            }

            // An FBMSK bit set to 1 protects that bit, so a channel is written unless all eight of
            // its bits are masked. Alpha is also dropped when bit 31 is set on its own: FBMSK
            // 0x80000000 keeps RGB writable and turns off alpha writes.
            bool rw = (ctx.Fbmsk & 0x000000FFu) != 0x000000FFu;
            bool gw = (ctx.Fbmsk & 0x0000FF00u) != 0x0000FF00u;
            bool bw = (ctx.Fbmsk & 0x00FF0000u) != 0x00FF0000u;
            bool aw = (ctx.Fbmsk & 0xFF000000u) != 0xFF000000u && (ctx.Fbmsk & 0x80000000u) == 0;
            // Depth is written only with the depth test on and ZMSK clear.
            bool writesDepth = ctx.Zte && !ctx.Zmsk;

            // Alpha test NEVER with KEEP, or with ZB_ONLY and no depth write, leaves nothing to draw.
            bool drawsNothing = ctx.Ate && ctx.Atst == 0 && (ctx.Afail == 0 || (ctx.Afail == 2 && !writesDepth));
            // Skipped before any state is set for it, so the cached state still describes the
            // previous draw.
            if (drawsNothing) continue;

            SetColorMask(rw, gw, bw, aw);
            // Key 4 stands for depth test off. With the test on, ZTST 1 maps to ALWAYS, 2 to
            // GEQUAL, 3 to GREATER and any other value to NEVER.
            int depthState = ctx.Zte ? ctx.Ztst : 4;
            if (depthState != previousDepthState)
            {
                if (ctx.Zte) { _gl.Enable(EnableCap.DepthTest); _gl.DepthFunc(ctx.Ztst switch { 2 => DepthFunction.Gequal, 3 => DepthFunction.Greater, 1 => DepthFunction.Always, _ => DepthFunction.Never }); }
                else _gl.Disable(EnableCap.DepthTest);
                previousDepthState = depthState;
            }
            SetDepthMask(writesDepth);

            // Cache key for blend state: A, B, C and D packed two bits each, Fix in bits 8 and up
            // only when C selects it, and 0x10000 for blending off. For example A 0, B 1, C 0, D 1
            // gives 0 | 4 | 0 | 64 = 68.
            int blendState = !ctx.Abe ? 0x10000 : ((ctx.SpecA | (ctx.SpecB << 2) | (ctx.SpecC << 4) | (ctx.SpecD << 6)) | ((ctx.SpecC == 2 ? ctx.Fix : 0) << 8));
            if (ctx.Abe && blendState != previousBlendState)
            {
                _gl.Enable(EnableCap.Blend);
                if (ctx.SpecC == 2)
                {
                    // Fix is on a 0 to 128 scale, so Fix 64 gives a constant alpha of 0.5 and 128
                    // or more gives 1.
                    float fix = Math.Clamp(ctx.Fix / 128.0f, 0f, 1f);
                    _gl.BlendColor(0f, 0f, 0f, fix);
                }
                // Turns C into a GL blend factor. 0 is the fragment's own alpha, passed through
                // the second output fragBlend (dual-source blending). 1 is destination alpha, also
                // passed through fragBlend because the stored byte is on a 255 scale, and 2 is the
                // constant alpha set from Fix.
                BlendingFactor a1 = ctx.SpecC switch { 0 => BlendingFactor.Src1Alpha, 1 => BlendingFactor.Src1Alpha, 2 => BlendingFactor.ConstantAlpha, _ => BlendingFactor.Src1Alpha };
                // a2 is the complement of a1, used where the formula needs one minus the blend
                // factor.
                BlendingFactor a2 = ctx.SpecC switch { 0 => BlendingFactor.OneMinusSrc1Alpha, 1 => BlendingFactor.OneMinusSrc1Alpha, 2 => BlendingFactor.OneMinusConstantAlpha, _ => BlendingFactor.OneMinusSrc1Alpha };

                // Combinations without their own entry fall back to a plain lerp: source times a1
                // plus destination times a2.
                var fallback = (a1, a2, BlendEquationModeEXT.FuncAdd);
                // When A and B pick the same operand, their difference is zero and only D remains:
                // D 0 keeps the source color, D 1 the destination, D 2 gives black.
                var sameOperands = ctx.SpecD switch { 0 => (BlendingFactor.One, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), 1 => (BlendingFactor.Zero, BlendingFactor.One, BlendEquationModeEXT.FuncAdd), 2 => (BlendingFactor.Zero, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), _ => fallback };

                // Rewrites the GS form (A - B) * C + D, where 0 is the source, 1 the destination
                // and 2 zero, as a GL factor pair and equation. Example: A 0, B 1, D 1 is (Cs -
                // Cd) * C + Cd = Cs * C + Cd * (1 - C), so source factor a1, destination factor
                // a2, added; A 0, B 2, D 1 is Cs * C + Cd, so a1 and One.
                var (src, dst, eq) = ctx.SpecA switch
                {
                    0 => ctx.SpecB switch
                    {
                        0 => sameOperands,
                        1 => ctx.SpecD switch { 0 => (BlendingFactor.One, a1, BlendEquationModeEXT.FuncSubtract), 1 => (a1, a2, BlendEquationModeEXT.FuncAdd), 2 => (a1, a1, BlendEquationModeEXT.FuncSubtract), _ => fallback },
                        2 => ctx.SpecD switch { 0 => (BlendingFactor.One, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), 1 => (a1, BlendingFactor.One, BlendEquationModeEXT.FuncAdd), 2 => (a1, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), _ => fallback },
                        _ => fallback
                    },
                    1 => ctx.SpecB switch
                    {
                        1 => sameOperands,
                        0 => ctx.SpecD switch { 0 => (a2, a1, BlendEquationModeEXT.FuncAdd), 1 => (a1, BlendingFactor.One, BlendEquationModeEXT.FuncReverseSubtract), 2 => (a1, a1, BlendEquationModeEXT.FuncReverseSubtract), _ => fallback },
                        2 => ctx.SpecD switch { 0 => (BlendingFactor.One, a1, BlendEquationModeEXT.FuncAdd), 1 => (BlendingFactor.Zero, BlendingFactor.One, BlendEquationModeEXT.FuncAdd), 2 => (BlendingFactor.Zero, a1, BlendEquationModeEXT.FuncAdd), _ => fallback },
                        _ => fallback
                    },
                    2 => ctx.SpecB switch
                    {
                        0 => ctx.SpecD switch { 0 => (a2, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), 1 => (a1, BlendingFactor.One, BlendEquationModeEXT.FuncReverseSubtract), 2 => (BlendingFactor.Zero, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), _ => fallback },
                        1 => ctx.SpecD switch { 0 => (BlendingFactor.One, a1, BlendEquationModeEXT.FuncSubtract), 1 => (BlendingFactor.Zero, a2, BlendEquationModeEXT.FuncAdd), 2 => (BlendingFactor.Zero, BlendingFactor.Zero, BlendEquationModeEXT.FuncAdd), _ => fallback },
                        2 => sameOperands,
                        _ => fallback
                    },
                    _ => fallback
                };

                // Only RGB blends; the alpha channel uses One and Zero, so the stored alpha is the
                // fragment's own output alpha.
                _gl.BlendFuncSeparate(src, dst, BlendingFactor.One, BlendingFactor.Zero);
                _gl.BlendEquationSeparate(eq, BlendEquationModeEXT.FuncAdd);
            }
            else if (!ctx.Abe && blendState != previousBlendState)
            {
                // Reached only when the key changed, i.e. the previous draw blended or this is the
                // first draw.
                _gl.Disable(EnableCap.Blend);
            }
            // Updated on every draw so the next one compares against this one.
            previousBlendState = blendState;

            // Hardware linear sampling is used only for textured draws with the filter flag,
            // REPEAT or CLAMP wrap on both axes, and no alpha or destination alpha test. Every
            // other draw keeps sampler 0 and uses the shader's own texelFetch filtering with GS
            // wrap modes.
            bool mipLinear = ctx.Tme && ctx.LinearFilter && (uint)ctx.Wms <= 1 && (uint)ctx.Wmt <= 1;
            bool linearFilter = mipLinear && !ctx.Ate && !ctx.Date;
            // Wms and Wmt are 0 or 1 on this path, so the index stays within the four samplers.
            uint sampler = linearFilter ? _linearSamplers[ctx.Wms + 2 * ctx.Wmt] : 0;
            if (sampler != boundSampler) { _gl.BindSampler(0, sampler); boundSampler = sampler; }

            // The white texture remains when texturing is off or the index is out of range;
            // otherwise the GL texture comes from the cache, uploaded on first use.
            uint texId = _dummyWhiteTex;
            if (ctx.Tme && ctx.TexIndex >= 0 && ctx.TexIndex < batch.Textures.Count)
            {
                texId = GetOrUploadBatchTexture(batch.Textures[ctx.TexIndex]);
            }
            if (texId != boundTexId) { _gl.BindTextureUnit(0, texId); boundTexId = texId; }

            // AfailMode tells the shader how to apply the alpha test: 0 discards failing
            // fragments, 1 discards passing ones, 2 skips the test. With ATST 0 every fragment
            // fails, so the test is skipped and the AFAIL outcome is applied through write masks:
            // AFAIL 2 writes no color, AFAIL 1 no depth, and AFAIL 3 RGB only, with no alpha or
            // depth.
            bool alphaCoverageFallback = false;
            int glAfailMode = 0;
            if (ctx.Ate && ctx.Atst == 0)
            {
                glAfailMode = 2;
                if (ctx.Afail == 2) SetColorMask(false, false, false, false);
                else if (ctx.Afail == 1) SetDepthMask(false);
                else if (ctx.Afail == 3)
                {
                    SetColorMask(rw, gw, bw, false);
                    SetDepthMask(false);
                }
            }
            else if (ctx.Ate && ctx.Atst >= 2 && ctx.Afail != 0)
            {
                // For other tests with a nonzero AFAIL: AFAIL 1 without depth writes stores
                // failing fragments like passing ones, so the test is skipped; AFAIL 2 without
                // depth writes leaves failing fragments nothing to store, so they are discarded.
                // The other cases take two passes, flagged by alphaCoverageFallback. ATST 1 keeps
                // mode 0, and the shader passes every fragment for it.
                if (ctx.Afail == 1 && !writesDepth) glAfailMode = 2;
                else if (ctx.Afail == 2 && !writesDepth) glAfailMode = 0;
                else alphaCoverageFallback = true;
            }

            bool dstAlphaBlend = ctx.Abe && ctx.SpecC == 1;
            if (ctx.Date || dstAlphaBlend)
            {
                // The destination alpha test and a blend C of destination alpha read
                // _batchColorTex while it is also the render target. The barrier makes the
                // earlier draws of this batch visible to those reads.
                _gl.TextureBarrier();
                // Unit 1 is the shader's uDstTex, which reads the texel under gl_FragCoord of the
                // same target.
                _gl.BindTextureUnit(1, _batchColorTex);
            }

            // Mirrors the draw context into the shader block. CustomSize is 2 on the hardware
            // linear path, where the shader calls texture() with coordinates divided by Tw and Th.
            // Otherwise it is 1 for a resized replacement texture, whose texel coordinates are
            // scaled by its real size over Tw and Th, and 0 for plain texelFetch with GS wrapping.
            var p = new GsGlDrawParams
            {
                Tme = ctx.Tme ? 1 : 0, Fst = ctx.Fst ? 1 : 0, Tw = ctx.Tw, Th = ctx.Th,
                Tcc = ctx.Tcc, Tfx = ctx.Tfx, Ate = ctx.Ate ? 1 : 0, Atst = ctx.Atst,
                Aref = ctx.Aref, Afail = ctx.Afail, Zte = ctx.Zte ? 1 : 0, Wms = ctx.Wms,
                Wmt = ctx.Wmt, MinU = (int)ctx.MinU, MaxU = (int)ctx.MaxU, MinV = (int)ctx.MinV,
                MaxV = (int)ctx.MaxV, LinearFilter = ctx.LinearFilter ? 1 : 0,
                AfailMode = glAfailMode, Fba = ctx.Fba ? 1 : 0, Date = ctx.Date ? 1 : 0, Datm = ctx.Datm,
                DstBlend = dstAlphaBlend ? 1 : 0,
                CustomSize = !linearFilter ? (_customSized.Count!=0&&_customSized.Contains(texId)?1:0) : 2
            };
            // Compares the new block byte for byte with the last uploaded one and uploads on the
            // first draw or on any difference.
            if (!haveParams || !MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(in p, 1)).SequenceEqual(MemoryMarshal.AsBytes(MemoryMarshal.CreateReadOnlySpan(in previousParams, 1))))
            {
                _gl.NamedBufferSubData(_drawParamsUbo, 0, (nuint)sizeof(GsGlDrawParams), &p);
                previousParams = p;
                haveParams = true;
            }

            // In the shader, modulate with TCC 1 multiplies on the 128 scale: texture alpha byte
            // 128 and vertex alpha 0.5 (64 after the * 128 rounding) give (128 * 64) >> 7 = 64,
            // stored as 64 / 255. REGION_REPEAT wraps as (coord & MinU) | MaxU, so coordinate 20
            // with MinU 15 and MaxU 32 reads texel 36. Lines draw as GL lines and every other type
            // as triangles.
            _gl.DrawArrays(dc.PrimType == GsPrimitiveType.Line ? PrimitiveType.Lines :
                PrimitiveType.Triangles, dc.StartVertex, (uint)dc.VertexCount);

            // Second pass for the failing fragments: AfailMode 1 discards those that passed, and
            // previousParams is updated so the next draw's comparison reflects what the buffer now
            // holds.
            if (alphaCoverageFallback)
            {
                p.AfailMode = 1;
                previousParams = p;
                _gl.NamedBufferSubData(_drawParamsUbo, 0, (nuint)sizeof(GsGlDrawParams), &p);
                // Masks for failing fragments: AFAIL 2 writes no color (depth only), AFAIL 1 no
                // depth, and AFAIL 3 RGB without alpha or depth. The next draw's SetColorMask and
                // SetDepthMask calls replace these restricted masks.
                if (ctx.Afail == 2)
                {
                    SetColorMask(false, false, false, false);
                }
                else if (ctx.Afail == 1)
                {
                    SetDepthMask(false);
                }
                else
                {
                    SetColorMask(rw, gw, bw, false);
                    SetDepthMask(false);
                }
                _gl.DrawArrays(dc.PrimType == GsPrimitiveType.Line ? PrimitiveType.Lines :
                    PrimitiveType.Triangles, dc.StartVertex, (uint)dc.VertexCount);
            }
        }

        // Open masks and no blend, scissor or sampler give later passes and the next batch a known
        // starting state.
        SetColorMask(true, true, true, true);
        SetDepthMask(true);
        _gl.Disable(EnableCap.Blend);
        _gl.Disable(EnableCap.ScissorTest);
        if (boundSampler != 0) _gl.BindSampler(0, 0);

        // The target is blitted back over the window rectangle it was copied from, scaled with
        // nearest filtering; the default framebuffer stays bound afterwards.
        _gl.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
        _gl.BlitNamedFramebuffer(
            _batchFbo,
            0,
            0, 0, viewportWidth, viewportHeight,
            outputX, outputY, outputX + outputWidth, outputY + outputHeight,
            ClearBufferMask.ColorBufferBit, BlitFramebufferFilter.Nearest);
    }



    /// <summary>
    /// Reads the full VRAM SSBO, runs parallel Compute Shader unswizzle, and draws the output texture.
    /// </summary>
    public unsafe void RenderFrame(GsProcessor gs, int viewportWidth, int viewportHeight, ulong dispfb1 = 0, byte[]? vramOverride = null, int viewportX = 0, int viewportY = 0)
    {
        // Returns before Initialize. A vramOverride is uploaded on every call and, like gs.Vram,
        // must hold at least GsSwizzle.VramByteSize bytes.
        if (!IsInitialized || _gl is null) return;

        // 1. Map Guest VRAM into OpenGL SSBO (lockstep syncing)
        var vramSource = vramOverride ?? gs.Vram;
        // The guest copy is uploaded only when marked dirty, and the flag is cleared only when
        // that copy was the source, so a frame drawn from an override does not count as uploading
        // guest VRAM.
        if (vramOverride is not null || gs.VramDirty)
        {
            fixed (byte* vramPtr = vramSource)
            {
                _gl.NamedBufferSubData(
                    _vramSsbo,
                    0,
                    (nuint)GsSwizzle.VramByteSize,
                    vramPtr);
            }

            if (vramOverride is null)
                gs.VramDirty = false;
        }

        // 2. Setup Compute Dispatch Parameters (Live dynamic DISPFB parsing or fallback FRAME[0])
        int fbpBlock, fbwPixels, fpsm;
        // DISPFB fields: FBP in bits 0-8, counted in 32-block units; FBW in bits 9-14, counted in
        // 64-pixel units; PSM in bits 15-19. FBP 20 and FBW 10 give block 640 and a 640-pixel row;
        // FBW 0 is raised to 1, i.e. 64 pixels.
        if (dispfb1 != 0)
        {
            fbpBlock = (int)(dispfb1 & 0x1FF) * 32;
            fbwPixels = Math.Max(1, (int)((dispfb1 >> 9) & 0x3F)) * 64;
            fpsm = (int)((dispfb1 >> 15) & 0x1F);
        }
        else
        {
            // Without a DISPFB value the context 0 FRAME register is read, whose FBW sits in bits
            // 16-21 and PSM in bits 24-29.
            ulong frame0 = gs.Frame[0];
            fbpBlock = (int)(frame0 & 0x1FF) * 32;
            fbwPixels = Math.Max(1, (int)((frame0 >> 16) & 0x3F)) * 64;
            fpsm = (int)((frame0 >> 24) & 0x3F);
        }

        // CLUT base and format come from context 0 TEX0 bits 37-50 and 51-54 and go into the same
        // block.
        ulong tex0 = gs.Tex0[0];
        var displayParams = new GsComputeDisplayParams
        {
            FbpBlock = fbpBlock,
            FbwPixels = fbwPixels,
            Fpsm = fpsm,
            CbpBlock = (int)((tex0 >> 37) & 0x3FFF),
            Cpsm = (int)((tex0 >> 51) & 0x0F),
            DisplayWidth = BaseDisplayWidth,
            DisplayHeight = BaseDisplayHeight,
            ScaleMultiplier = ScaleMultiplier
        };
        // Rewrites the whole block, replacing the size-only values RenderBatch leaves in the same
        // buffer.
        _gl.NamedBufferSubData(
            _paramsUbo,
            0,
            (nuint)sizeof(GsComputeDisplayParams),
            &displayParams);

        // 3. Dispatch Compute Shader to fill the display texture
        _gl.UseProgram(_unswizzleComputeProgram);
        _gl.BindBufferBase(BufferTargetARB.ShaderStorageBuffer, 0, _vramSsbo);
        _gl.BindBufferBase(BufferTargetARB.UniformBuffer, 1, _paramsUbo);
        // Binds level 0 of the display texture as a write-only RGBA8 image at unit 0, the shader's
        // uOutImage. In 16-bit modes each five-bit channel widens as (v << 3) | (v >> 2), so 31
        // becomes 255 and 16 becomes 132, and the top bit selects alpha 0 or 255.
        _gl.BindImageTexture(
            0,
            _displayTexture,
            0,
            false,
            0,
            BufferAccessARB.WriteOnly,
            InternalFormat.Rgba8);

        // One 16 x 16 work group per tile, rounded up: 1280 x 896 gives 80 x 56 groups, a width of
        // 1290 would give 81, and the shader returns early for invocations past the output size.
        uint numGroupsX = (uint)((OutputWidth + 15) / 16);
        uint numGroupsY = (uint)((OutputHeight + 15) / 16);
        // Each invocation maps its output pixel back to source pixel outCoord / scale, so at scale
        // 2 each 2 x 2 square repeats one pixel. PSM 0x02 reads 16-bit, 0x0A 16-bit with the
        // alternate block table, any other value 32-bit, and alpha is written as 1. A 32-bit page
        // is 64 x 32 pixels in 32 blocks of 8 x 8 pixels (64 words); with FBW 640, pixel (70, 5)
        // lies in page 1, block 0 of that page, word 46.
        _gl.DispatchCompute(numGroupsX, numGroupsY, 1);
        // Makes the image writes visible to the present pass's texture fetch before the draw
        // below.
        _gl.MemoryBarrier(MemoryBarrierMask.ShaderImageAccessBarrierBit | MemoryBarrierMask.ShaderStorageBarrierBit | MemoryBarrierMask.TextureFetchBarrierBit);

        // 4. Present to the window viewport
        _gl.Viewport(viewportX, viewportY, (uint)viewportWidth, (uint)viewportHeight);
        // With no blending, culling, depth test or depth writes, the full-screen triangle simply
        // overwrites the viewport area.
        _gl.Disable(EnableCap.Blend);
        _gl.Disable(EnableCap.CullFace);
        _gl.Disable(EnableCap.DepthTest);
        _gl.DepthMask(false);

        _gl.UseProgram(_presentGraphicsProgram);
        _gl.BindTextureUnit(0, _displayTexture);
        _gl.BindVertexArray(_emptyVao);
        // Three vertices from the empty VAO form the full-screen triangle; GL clips the parts
        // outside the viewport.
        _gl.DrawArrays(PrimitiveType.Triangles, 0, 3);
    }

    /// <summary>
    /// Compiles and links a one-stage compute program. On a compile or link failure it deletes what
    /// it created and throws with the driver's info log; after linking the shader object is
    /// deleted, since the linked program no longer needs it.
    /// </summary>
    private static uint CompileComputeProgram(GL gl, string source)
    {
        uint cs = gl.CreateShader(ShaderType.ComputeShader);
        gl.ShaderSource(cs, source);
        gl.CompileShader(cs);
        gl.GetShader(cs, ShaderParameterName.CompileStatus, out int success);
        if (success == 0)
        {
            string log = gl.GetShaderInfoLog(cs);
            gl.DeleteShader(cs);
            throw new InvalidOperationException($"OpenGL 4.6 Compute Shader compilation failed: {log}");
        }

        uint program = gl.CreateProgram();
        gl.AttachShader(program, cs);
        gl.LinkProgram(program);
        gl.DeleteShader(cs);

        gl.GetProgram(program, ProgramPropertyARB.LinkStatus, out int linkSuccess);
        if (linkSuccess == 0)
        {
            string log = gl.GetProgramInfoLog(program);
            gl.DeleteProgram(program);
            throw new InvalidOperationException($"OpenGL 4.6 Compute Program link failed: {log}");
        }

        return program;
    }

    /// <summary>
    /// Same sequence as CompileComputeProgram for a vertex and fragment pair; a fragment compile
    /// failure also deletes the already compiled vertex shader.
    /// </summary>
    private static uint CompileGraphicsProgram(GL gl, string vsSource, string fsSource)
    {
        uint vs = gl.CreateShader(ShaderType.VertexShader);
        gl.ShaderSource(vs, vsSource);
        gl.CompileShader(vs);
        gl.GetShader(vs, ShaderParameterName.CompileStatus, out int vsSuccess);
        if (vsSuccess == 0)
        {
            string log = gl.GetShaderInfoLog(vs);
            gl.DeleteShader(vs);
            throw new InvalidOperationException($"OpenGL 4.6 Vertex Shader compilation failed: {log}");
        }

        uint fs = gl.CreateShader(ShaderType.FragmentShader);
        gl.ShaderSource(fs, fsSource);
        gl.CompileShader(fs);
        gl.GetShader(fs, ShaderParameterName.CompileStatus, out int fsSuccess);
        if (fsSuccess == 0)
        {
            string log = gl.GetShaderInfoLog(fs);
            gl.DeleteShader(vs);
            gl.DeleteShader(fs);
            throw new InvalidOperationException($"OpenGL 4.6 Fragment Shader compilation failed: {log}");
        }

        uint program = gl.CreateProgram();
        gl.AttachShader(program, vs);
        gl.AttachShader(program, fs);
        gl.LinkProgram(program);
        gl.DeleteShader(vs);
        gl.DeleteShader(fs);

        gl.GetProgram(program, ProgramPropertyARB.LinkStatus, out int linkSuccess);
        if (linkSuccess == 0)
        {
            string log = gl.GetProgramInfoLog(program);
            gl.DeleteProgram(program);
            throw new InvalidOperationException($"OpenGL 4.6 Graphics Program link failed: {log}");
        }

        return program;
    }

    /// <summary>
    /// Lays each glyph in a 6-pixel-wide, 8-row cell of one strip texture, 186 x 8 for the 31
    /// glyphs. Five columns and seven rows carry the bits; the sixth column and eighth row stay
    /// zero, leaving a blank gap between neighbours.
    /// </summary>
    private unsafe void InitializeFpsOverlayDsa(GL gl)
    {
        int atlasW = FpsGlyphs.Length * 6;
        const int atlasH = 8;
        var pixels = new uint[atlasW * atlasH];
        for (int g = 0; g < FpsGlyphs.Length; g++)
        {
            var glyph = FpsGlyphs[g];
            int imageX = g * 6;
            for (int y = 0; y < 7; y++)
            {
                byte bits = glyph[y];
                for (int x = 0; x < 5; x++)
                {
                    // Bit 4 is the leftmost pixel, tested at x 0 by shifting right 4. Lit pixels
                    // are opaque white and unlit ones fully transparent, which the overlay
                    // fragment shader discards.
                    bool on = ((bits >> (4 - x)) & 1) != 0;
                    pixels[(y * atlasW) + imageX + x] = on ? 0xFFFFFFFFu : 0;
                }
            }
        }

        gl.CreateTextures(TextureTarget.Texture2D, 1, out _fpsFontTex);
        gl.TextureStorage2D(_fpsFontTex, 1, SizedInternalFormat.Rgba8, (uint)atlasW, atlasH);
        int nearest = (int)TextureMinFilter.Nearest;
        int clampToEdge = (int)TextureWrapMode.ClampToEdge;
        gl.TextureParameter(_fpsFontTex, TextureParameterName.TextureMinFilter, nearest);
        gl.TextureParameter(_fpsFontTex, TextureParameterName.TextureMagFilter, nearest);
        gl.TextureParameter(_fpsFontTex, TextureParameterName.TextureWrapS, clampToEdge);
        gl.TextureParameter(_fpsFontTex, TextureParameterName.TextureWrapT, clampToEdge);
        fixed (uint* pixelsPtr = pixels)
        {
            gl.TextureSubImage2D(_fpsFontTex, 0, 0, 0, (uint)atlasW, atlasH, PixelFormat.Rgba, PixelType.UnsignedByte, pixelsPtr);
        }

        gl.CreateBuffers(1, out _fpsVbo);
        // Room for FpsOverlayMaxVerts vertices; RenderOverlay uploads only the ones it built in
        // each call.
        gl.NamedBufferStorage(_fpsVbo, (nuint)(FpsOverlayMaxVerts * sizeof(FpsOverlayVertex)), null, BufferStorageMask.DynamicStorageBit);
        gl.CreateVertexArrays(1, out _fpsVao);
        // Position at byte 0, UV at 8 and color at 16 of the 32-byte FpsOverlayVertex.
        gl.EnableVertexArrayAttrib(_fpsVao, 0); gl.VertexArrayAttribFormat(_fpsVao, 0, 2, VertexAttribType.Float, false, 0); gl.VertexArrayAttribBinding(_fpsVao, 0, 0);
        gl.EnableVertexArrayAttrib(_fpsVao, 1); gl.VertexArrayAttribFormat(_fpsVao, 1, 2, VertexAttribType.Float, false, 8); gl.VertexArrayAttribBinding(_fpsVao, 1, 0);
        gl.EnableVertexArrayAttrib(_fpsVao, 2); gl.VertexArrayAttribFormat(_fpsVao, 2, 4, VertexAttribType.Float, false, 16); gl.VertexArrayAttribBinding(_fpsVao, 2, 0);
        gl.VertexArrayVertexBuffer(_fpsVao, 0, _fpsVbo, 0, (uint)sizeof(FpsOverlayVertex));

        _fpsProgram = CompileGraphicsProgram(gl, FpsVertexShaderSource, FpsFragmentShaderSource);
    }

    /// <summary>
    /// Formats the rate with no decimals, e.g. 59.6 becomes FPS:60, in the top-left corner with a
    /// color picked from the rate.
    /// </summary>
    public void RenderFpsOverlay(int viewportWidth, int viewportHeight, double fps)
        => RenderOverlay(viewportWidth, viewportHeight, $"FPS:{fps:F0}", fps, false);

    /// <summary>
    /// Centered text is drawn white whatever fps value is passed.
    /// </summary>
    public void RenderLoadingOverlay(int viewportWidth, int viewportHeight)
        => RenderOverlay(viewportWidth, viewportHeight, LoadingLabel, 0, true);

    public readonly record struct SignBounds(int X, int Y, int Width, int Height)
    {
        /// <summary>
        /// Half-open bounds: X and Y are inside, X + Width and Y + Height are not.
        /// </summary>
        public bool Contains(int x, int y) =>
            x >= X && y >= Y && x < X + Width && y < Y + Height;
    }

    /// <summary>
    /// Places the sign in the lower left of a window rectangle: width one eighth and height one
    /// twentieth of it (at least 1), inset w / 40 from the left and h / 35 above the bottom. For
    /// 1280 x 896 at the origin this gives X 32, Y 896 - 44 - 25 = 827 and a 160 x 44 sign.
    /// </summary>
    public static SignBounds QuitSignBounds(int x, int y, int w, int h)
    {
        // Keep the sign's left edge inset beneath the visible lower-left statue.
        int width = Math.Max(1, w / 8);
        int height = Math.Max(1, h / 20);
        return new(
            x + w / 40,
            y + h - height - (h / 35),
            width,
            height);
    }

    /// <summary>
    /// Draws the sign as a plank with the Portuguese or English label inside the bounds; focused
    /// changes only the plank colors.
    /// </summary>
    public void RenderQuitSign(
        int width, int height, SignBounds bounds, bool portuguese, bool focused) =>
        RenderOverlay(
            width,
            height,
            portuguese ? "SAIR DO JOGO" : "QUIT GAME",
            0,
            false,
            bounds,
            focused);

    /// <summary>
    /// Builds every quad for one overlay on the stack, uploads them and draws them in one call,
    /// alpha-blended over what the default framebuffer holds. Positions are pixels from the
    /// viewport's top-left corner, and Add converts them to NDC.
    /// </summary>
    private unsafe void RenderOverlay(
        int viewportWidth,
        int viewportHeight,
        string text,
        double fps,
        bool centered,
        SignBounds? plank = null,
        bool focused = false)
    {
        // Nothing is drawn before initialization, for an empty viewport, or while the overlay
        // program is missing.
        if (!IsInitialized || _gl is null || viewportWidth <= 0 || viewportHeight <= 0 || _fpsProgram == 0) return;
        // Glyph scale grows with window height and is at least 2: 896 gives 2 and 1200 gives 4.
        int scale = Math.Max(2, viewportHeight / 300);
        // On a plank the scale instead fits the text: QUIT GAME has 9 characters, 9 * 6 + 4 = 58,
        // so a 160 x 44 plank gets min(160 / 58, 44 / 11) = min(2, 4) = 2, and never less than 1.
        if (plank is { } overlaidPlank) scale = Math.Max(1, Math.Min(
            overlaidPlank.Width / (text.Length * 6 + 4),
            overlaidPlank.Height / 11));
        int cellWidth = 6;
        int padY = 4;
        int glyphScaleY = 8;
        // Each character cell is 6 * scale wide, and the box adds cellWidth of padding on both
        // sides: FPS:60 at scale 2 gives 6 * 12 + 12 = 84 by 16 + 8 = 24 pixels.
        int glyphW = 6 * scale;
        int glyphH = glyphScaleY * scale;
        int width = text.Length * glyphW + cellWidth * 2;
        int height = glyphH + padY * 2;
        // Centered boxes sit in the middle of the viewport, others 8 pixels from its top-left
        // corner.
        int x = centered ? (viewportWidth - width) / 2 : 8;
        int y = centered ? (viewportHeight - height) / 2 : 8;
        // A plank replaces the box with its own bounds and recomputes the padding to center the
        // text: for 160 x 44 at scale 2, cellWidth = (160 - 9 * 12) / 2 = 26 and padY = (44 - 14)
        // / 2 = 15.
        if (plank is { } p) { x = p.X; y = p.Y; width = p.Width; height = p.Height;
            cellWidth = (width - text.Length * glyphW) / 2; padY = (height - 7 * scale) / 2; }
        // Fixed stack buffer of FpsOverlayMaxVerts vertices; text that needs more quads loses
        // those past 64 instead of overflowing.
        Span<FpsOverlayVertex> verts = stackalloc FpsOverlayVertex[FpsOverlayMaxVerts];
        int count = 0;
        // Width of one atlas pixel in texture space, 1 / 186 for 31 glyphs.
        float u = 1.0f / (FpsGlyphs.Length * 6);
        if (plank is { })
        {
            // Plank quads sample one point inside the full-block glyph (atlas column 92, v 0.375),
            // so their color is the vertex color alone. This first, narrow quad starts 80% down
            // the board and extends below it, and the board drawn next covers its upper part.
            float u0 = 92f * u;
            const float u1 = 0.375f;
            Add(verts, ref count, viewportWidth, viewportHeight,
                x + width * 0.15f, y + height * 0.80f, width * 0.08f,
                height * 0.49f, u0, u1, u0, u1, 0.28f, 0.16f, 0.08f, 1.0f);
            // Outer board, whose green and red levels switch with focus.
            Add(verts, ref count, viewportWidth, viewportHeight,
                x, y, width, height, u0, u1, u0, u1,
                focused ? 0.78f : 0.55f,
                focused ? 0.9f : 0.39f,
                0.17f, 1.0f);
            // Inner face inset by at least 2 pixels, leaving the outer color as a border; its
            // colors also switch with focus.
            int face = Math.Max(2, scale);
            Add(verts, ref count, viewportWidth, viewportHeight,
                x + face, y + face, width - 2 * face, height - 2 * face, u0, u1, u0, u1,
                focused ? 0.23f : 0.36f,
                focused ? 0.42f : 0.22f,
                0.1f, 1.0f);
        }
        else
        {
            // Background box: the interior of the full-block glyph (columns 91-94, rows 1-6 of 8)
            // tinted black at alpha 0.72, so the scene shows through.
            Add(verts, ref count, viewportWidth, viewportHeight, x, y, width, height, 91f * u, 0.125f, 94f * u, 0.75f, 0, 0, 0, 0.72f);
        }
        // Plank text follows the centered color rule, so it is white.
        centered |= plank is not null;
        // White when centered; otherwise green (0.25, 1, 0.35) at 50 fps or more, yellow (1, 0.9,
        // 0.2) from 25, and red (1, 0.3, 0.3) below 25.
        float cr = centered || fps < 50 ? 1 : .25f;
        float cg = centered || fps >= 50 ? 1 : fps >= 25 ? .9f : .3f;
        float cb = centered ? 1 : fps >= 50 ? .35f : fps >= 25 ? .2f : .3f;
        for (int n = 0; n < text.Length; n++)
        {
            char ch = text[n];
            // Maps characters to glyph indices; any other character, such as a space, gives -1.
            int g = ch switch
            {
                >= '0' and <= '9' => ch - '0',
                'F' => 10,
                'P' => 11,
                'S' => 12,
                ':' => 13,
                '.' => 14,
                'L' => 16,
                'O' => 17,
                'A' => 18,
                'D' => 19,
                'I' => 20,
                'N' => 21,
                'G' => 22,
                'C' => 23,
                'R' => 24,
                'E' => 25,
                'Q' => 26,
                'U' => 27,
                'T' => 28,
                'M' => 29,
                'J' => 30,
                _ => -1
            };
            // Unmapped characters draw nothing but still use their cell, since the position comes
            // from n.
            if (g < 0) continue;
            // Glyph g spans u from g * 6 to g * 6 + 5 atlas pixels, its five lit columns; F, glyph
            // 10, covers 60/186 to 65/186, and v 0.875 stops above the blank eighth row.
            float s0 = g * 6 * u, s1 = (g * 6 + 5) * u;
            // Drawn at 5 * scale by 7 * scale pixels, one scale-by-scale square per atlas pixel.
            Add(verts, ref count, viewportWidth, viewportHeight,
                x + cellWidth + n * glyphW, y + padY, 5 * scale, 7 * scale, s0, 0, s1, 0.875f, cr, cg, cb, 1);
        }

        // The background or plank quads are always added first, so verts[0] exists; only count
        // vertices are uploaded.
        fixed (FpsOverlayVertex* ptr = &verts[0])
        {
            _gl.NamedBufferSubData(_fpsVbo, 0, (nuint)(count * sizeof(FpsOverlayVertex)), ptr);
        }
        // The overlay is a full-screen HUD pass. Leaving viewport/scissor/color state
        // from the last PS2 primitive batch would clip the banner, so that state is reset here.
        _gl.Viewport(0, 0, (uint)viewportWidth, (uint)viewportHeight);
        _gl.Disable(EnableCap.DepthTest);
        _gl.Disable(EnableCap.ScissorTest);
        _gl.ColorMask(true, true, true, true);
        // Source-alpha blending lets the translucent background and transparent atlas texels
        // composite over the frame; blending is turned off again after the draw.
        _gl.Enable(EnableCap.Blend);
        _gl.BlendFunc(BlendingFactor.SrcAlpha, BlendingFactor.OneMinusSrcAlpha);
        _gl.BlendEquation(BlendEquationModeEXT.FuncAdd);
        _gl.UseProgram(_fpsProgram);
        _gl.BindTextureUnit(0, _fpsFontTex);
        _gl.BindVertexArray(_fpsVao);
        _gl.DrawArrays(PrimitiveType.Triangles, 0, (uint)count);
        _gl.Disable(EnableCap.Blend);
    }

    /// <summary>
    /// Appends one axis-aligned quad as two triangles, converting a pixel rectangle with a top-left
    /// origin to NDC. With a 1280 x 896 viewport, px 8 gives left -0.9875 and py 8 gives top 1 -
    /// 16/896, about 0.982. The quad is dropped when fewer than six slots remain.
    /// </summary>
    private static void Add(
        Span<FpsOverlayVertex> verts, ref int count, int vpW, int vpH,
        float px, float py, float pw, float ph,
        float u0, float v0, float u1, float v1,
        float r, float g, float b, float a)
    {
        if (count + 6 > FpsOverlayMaxVerts) return;
        float left = px / vpW * 2f - 1f;
        float right = (px + pw) / vpW * 2f - 1f;
        float top = 1f - py / vpH * 2f;
        float bottom = 1f - (py + ph) / vpH * 2f;
        verts[count++] = new FpsOverlayVertex { X = left, Y = top, U = u0, V = v0, R = r, G = g, B = b, A = a };
        verts[count++] = new FpsOverlayVertex { X = right, Y = top, U = u1, V = v0, R = r, G = g, B = b, A = a };
        verts[count++] = new FpsOverlayVertex { X = left, Y = bottom, U = u0, V = v1, R = r, G = g, B = b, A = a };
        verts[count++] = new FpsOverlayVertex { X = right, Y = top, U = u1, V = v0, R = r, G = g, B = b, A = a };
        verts[count++] = new FpsOverlayVertex { X = right, Y = bottom, U = u1, V = v1, R = r, G = g, B = b, A = a };
        verts[count++] = new FpsOverlayVertex { X = left, Y = bottom, U = u0, V = v1, R = r, G = g, B = b, A = a };
    }

    /// <summary>
    /// Positions arrive already in NDC from Add, so the vertex shader passes them through
    /// unchanged.
    /// </summary>
    private const string FpsVertexShaderSource = """
        #version 460 core
        layout(location = 0) in vec2 aPosNdc;
        layout(location = 1) in vec2 aUv;
        layout(location = 2) in vec4 aColor;
        out vec2 vUv;
        out vec4 vColor;
        void main() {
            vUv = aUv;
            vColor = aColor;
            gl_Position = vec4(aPosNdc, 0.0, 1.0);
        }
        """;
    /// <summary>
    /// Multiplies the atlas texel by the vertex color and discards nearly transparent results,
    /// which removes the unlit atlas pixels.
    /// </summary>
    private const string FpsFragmentShaderSource = """
        #version 460 core
        in vec2 vUv;
        in vec4 vColor;
        out vec4 fragColor;
        layout(binding = 0) uniform sampler2D uFontTex;
        void main() {
            vec4 tex = texture(uFontTex, vUv);
            fragColor = tex * vColor;
            if (fragColor.a < 0.01) discard;
        }
        """;
    /// <summary>
    /// Created on first use by ReadMenuColors: a 160 x 112 RGBA8 texture and the framebuffer that
    /// targets it.
    /// </summary>
    private uint _pointerFbo;
    private uint _pointerTexture;

    /// <summary>
    /// Copies the showcase box from the active framebuffer into a 160x112 RGBA sample.
    /// </summary>
    public unsafe void ReadMenuColors(int x, int y, int width, int height, uint[] sample)
    {
        // Returns without writing when there is no context or the array is not exactly 160 * 112
        // entries.
        if (_gl is null || sample.Length != 160 * 112) return;
        if (_pointerFbo == 0)
        {
            _gl.CreateTextures(TextureTarget.Texture2D, 1, out _pointerTexture);
            _gl.TextureStorage2D(_pointerTexture, 1, SizedInternalFormat.Rgba8, 160, 112);
            _gl.CreateFramebuffers(1, out _pointerFbo);
            _gl.NamedFramebufferTexture(_pointerFbo, FramebufferAttachment.ColorAttachment0, _pointerTexture, 0);
        }
        // Scales the window rectangle, in GL's bottom-left-origin coordinates, to 160 x 112 with
        // nearest sampling, so the first row of sample is the bottom row of the rectangle.
        _gl.BlitNamedFramebuffer(
            0, _pointerFbo,
            x, y, x + width, y + height,
            0, 0, 160, 112,
            ClearBufferMask.ColorBufferBit, BlitFramebufferFilter.Nearest);
        fixed (uint* ptr = sample)
        {
            // Reads the whole texture back, four RGBA bytes per uint; the call returns only once
            // the blit's result is available.
            _gl.GetTextureImage(
                _pointerTexture, 0, PixelFormat.Rgba, PixelType.UnsignedByte,
                (uint)(sample.Length * 4), ptr);
        }
    }

    /// <summary>
    /// Returns the GL texture for a batch texture, uploading it on first use. Textures are cached
    /// by hash and size; past MaxGpuCachedTextures the oldest upload is deleted. A PcTextures
    /// replacement for the hash is uploaded instead of the decoded texels, and one of another size
    /// is marked for the CustomSize sampling path.
    /// </summary>
    private unsafe uint GetOrUploadBatchTexture(GsBatchTexture bt)
    {
        var key = (bt.Hash64, bt.Width, bt.Height);
        // A hit returns the existing texture without changing eviction order.
        if (_gpuTexCache.TryGetValue(key, out uint tex))
            return tex;

        GL gl = _gl!;
        // Evicts only at the limit: the oldest key leaves the cache, its GL texture is deleted and
        // its custom-size mark cleared, since GL may hand the same name to a later texture.
        if (_gpuTexCache.Count >= MaxGpuCachedTextures && _gpuTexOrder.TryDequeue(out var oldest)
            && _gpuTexCache.Remove(oldest, out uint oldTex))
        {
            gl.DeleteTexture(oldTex);
            _customSized.Remove(oldTex);
        }

        int width = bt.Width;
        int height = bt.Height;
        uint[] pixels = bt.Pixels;
        // TryGet assigns its out values even on a miss, so the GS width, height and texels are
        // restored below when no replacement was found.
        bool replaced = PcTextures != null && PcTextures.TryGet(bt.Hash64, out width, out height, out pixels);
        if (!replaced)
        {
            width = bt.Width;
            height = bt.Height;
            pixels = bt.Pixels;
        }

        // Immutable storage at the chosen size; pixels must hold width * height entries, one RGBA8
        // texel per uint.
        gl.CreateTextures(TextureTarget.Texture2D, 1, out tex);
        gl.TextureStorage2D(tex, 1, SizedInternalFormat.Rgba8, (uint)width, (uint)height);
        fixed (uint* p = pixels)
        {
            gl.TextureSubImage2D(tex, 0, 0, 0, (uint)width, (uint)height, PixelFormat.Rgba, PixelType.UnsignedByte, p);
        }
        // A replacement of the original size is sampled like the original; only a different size
        // needs the CustomSize rescaling.
        if (replaced && (width != bt.Width || height != bt.Height))
            _customSized.Add(tex);

        // The key stays the GS hash and size, not the replacement's size, so later lookups for the
        // same batch texture hit.
        _gpuTexCache[key] = tex;
        _gpuTexOrder.Enqueue(key);
        return tex;
    }

    public void Dispose()
    {
        // Does nothing before Initialize; since the first call clears IsInitialized, a second call
        // also returns here.
        if (!IsInitialized || _gl is null) return;

        if (_vramSsbo != 0) _gl.DeleteBuffer(_vramSsbo);
        if (_paramsUbo != 0) _gl.DeleteBuffer(_paramsUbo);
        foreach (uint sampler in _linearSamplers) if (sampler != 0) _gl.DeleteSampler(sampler);
        // The menu-sample framebuffer and texture are nonzero only if ReadMenuColors has run.
        if (_pointerFbo != 0) _gl.DeleteFramebuffer(_pointerFbo);
        if (_pointerTexture != 0) _gl.DeleteTexture(_pointerTexture);
        if (_displayTexture != 0) _gl.DeleteTexture(_displayTexture);
        if (_emptyVao != 0) _gl.DeleteVertexArray(_emptyVao);
        if (_unswizzleComputeProgram != 0) _gl.DeleteProgram(_unswizzleComputeProgram);
        if (_presentGraphicsProgram != 0) _gl.DeleteProgram(_presentGraphicsProgram);

        if (_primitiveVbo != 0) _gl.DeleteBuffer(_primitiveVbo);
        if (_primitiveVao != 0) _gl.DeleteVertexArray(_primitiveVao);
        if (_drawParamsUbo != 0) _gl.DeleteBuffer(_drawParamsUbo);
        if (_primitiveProgram != 0) _gl.DeleteProgram(_primitiveProgram);
        if (_dummyWhiteTex != 0) _gl.DeleteTexture(_dummyWhiteTex);
        if (_batchFbo != 0) _gl.DeleteFramebuffer(_batchFbo);
        if (_batchColorTex != 0) _gl.DeleteTexture(_batchColorTex);
        if (_batchDepthRbo != 0) _gl.DeleteRenderbuffer(_batchDepthRbo);

        if (_fpsFontTex != 0) _gl.DeleteTexture(_fpsFontTex);
        if (_fpsVbo != 0) _gl.DeleteBuffer(_fpsVbo);
        if (_fpsVao != 0) _gl.DeleteVertexArray(_fpsVao);
        if (_fpsProgram != 0) _gl.DeleteProgram(_fpsProgram);

        // Cached batch textures are deleted last, and both cache structures emptied.
        foreach (uint cachedTex in _gpuTexCache.Values)
        {
            if (cachedTex != 0) _gl.DeleteTexture(cachedTex);
        }
        _gpuTexCache.Clear();
        _gpuTexOrder.Clear();

        IsInitialized = false;
    }

    /// <summary>
    /// Overlay vertex of eight floats, in the order the overlay VAO reads them: NDC position, atlas
    /// UV, RGBA color.
    /// </summary>
    private struct FpsOverlayVertex
    {
        public float X;
        public float Y;
        public float U;
        public float V;
        public float R;
        public float G;
        public float B;
        public float A;
    }
}

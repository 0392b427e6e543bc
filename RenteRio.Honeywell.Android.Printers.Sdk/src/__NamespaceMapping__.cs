// The JNI marshal delegate types of this binding assembly, as the binding generator emits them
// per assembly: _JniMarshal_<argument kinds>_<return kind>, P for the JNIEnv and the Java this,
// L for an object reference, Z boolean, B byte, C char, S short, I int, J long, F float, D double,
// V void.
using System;

/// <summary>
/// A Java char is a 16-bit UTF-16 unit, the same width as a C# char, so it passes through
/// unchanged.
/// </summary>
delegate void _JniMarshal_PPC_V (IntPtr jnienv, IntPtr klass, char p0);
/// <summary>
/// Arguments run in the same order as the Java method's parameters; here p5, p8, p9 and p10 are
/// object references and the others are ints.
/// </summary>
delegate void _JniMarshal_PPIIIIILIILLL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, IntPtr p5, int p6, int p7, IntPtr p8, IntPtr p9, IntPtr p10);
delegate void _JniMarshal_PPIIIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, IntPtr p5);
delegate void _JniMarshal_PPIIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, IntPtr p4);
delegate void _JniMarshal_PPILIIIIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, int p3, int p4, int p5, IntPtr p6);
/// <summary>
/// The other binding assembly declares a delegate with this same name. Top-level delegates without
/// an access modifier are internal, so the two never clash.
/// </summary>
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPLIIIIIIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, IntPtr p8);
delegate void _JniMarshal_PPLIIIIIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4, int p5, int p6, IntPtr p7);
delegate void _JniMarshal_PPLIIILIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4, int p5, IntPtr p6);
delegate void _JniMarshal_PPLIIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4);
delegate void _JniMarshal_PPLIIIZIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, bool p4, int p5, int p6, IntPtr p7);
delegate void _JniMarshal_PPLIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, IntPtr p3);
delegate void _JniMarshal_PPLIIZIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, bool p3, int p4, int p5, IntPtr p6);
delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
delegate void _JniMarshal_PPLIZIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2, int p3, int p4, IntPtr p5);
delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// J maps to long, which is 64 bits in both Java and C#.
/// </summary>
delegate IntPtr _JniMarshal_PPLJI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, int p2);
delegate IntPtr _JniMarshal_PPLJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
delegate void _JniMarshal_PPLLIIIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5, IntPtr p6);
delegate void _JniMarshal_PPLLIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3, IntPtr p4);
/// <summary>
/// D returns a 64-bit IEEE double, the same as a Java double.
/// </summary>
delegate double _JniMarshal_PPLL_D (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate int _JniMarshal_PPLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLZIIIIIIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, IntPtr p9);
delegate double _JniMarshal_PPL_D (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// An L argument arrives as a JNI reference handle, not a managed object. It is a local reference,
/// valid only until the call returns to Java.
/// </summary>
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
delegate char _JniMarshal_PP_C (IntPtr jnienv, IntPtr klass);
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
/// <summary>
/// An L return hands Java a reference to the result object; IntPtr.Zero stands for a Java null.
/// </summary>
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// S is a 16-bit short, the same width as a Java short.
/// </summary>
delegate short _JniMarshal_PP_S (IntPtr jnienv, IntPtr klass);
/// <summary>
/// The smallest shape: only the environment and this are passed and nothing is returned, which
/// suits a Java void method with no arguments.
/// </summary>
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

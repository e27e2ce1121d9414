namespace THAFunStatusLib {
  using System;
  using System.Runtime.InteropServices;
  /// <summary>IFunStatus</summary>
  [Guid("4738273A-ED5D-4F25-BBE9-DEDC2344F813"),ComImport()]
  public interface IFunStatus {
    /// <param name="plFunNum">Type: int*</param>
    [DispId(1)]
    void GetFunNum(out Int32 plFunNum);

    /// <param name="lFxStatus">Type: int*</param>
    [DispId(3)]
    void GetFxStatus([In,Out]IntPtr lFxStatus,[In]Int32 lLenth,[In]Int32 lIndex,out Int32 lResult);

    /// <param name="pbstrCurrentPowerPlanName">Type: BSTR*</param>
    [DispId(4)]
    void GetCurrentPowerPlanName([MarshalAs(UnmanagedType.BStr)]out String pbstrCurrentPowerPlanName);

    /// <param name="lIndex">Type: LONG</param>
    /// <param name="lShowToast">Type: LONG</param>
    [DispId(5)]
    void SetFunToastShowReg([In]Int32 lIndex,[In]Int32 lShowToast);
  }
}

// Stand-in for the machine's function-status COM service, a device service that cannot be had
// here: it keeps each feature's toast flag and the power plan's name in memory, so that the main
// window runs against it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace THAFunStatusLib;

public class FunStatusClass:IFunStatus {
  private readonly Dictionary<Int32,Int32> toastShown=new Dictionary<Int32,Int32>();
  private readonly String powerPlanName="Balanced";
  public void GetFunNum(out Int32 plFunNum) {
    plFunNum=this.toastShown.Count;
  }
  public void GetFxStatus(IntPtr lFxStatus,Int32 lLenth,Int32 lIndex,out Int32 lResult) {
    // The caller's buffer must hold at least the one Int32 written for the id.
    if(lLenth<1) {
      lResult=1;
      return ;
    }
    // An id that was never set counts as shown, until SetFunToastShowReg says otherwise.
    Marshal.WriteInt32(lFxStatus,this.toastShown.TryGetValue(lIndex,out var shown)?shown:1);
    lResult=0;
  }
  public void GetCurrentPowerPlanName(out String pbstrCurrentPowerPlanName) {
    pbstrCurrentPowerPlanName=this.powerPlanName;
  }
  public void SetFunToastShowReg(Int32 lIndex,Int32 lShowToast) {
    this.toastShown[lIndex]=lShowToast;
  }
}

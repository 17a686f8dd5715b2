/*
 * Popup prefab name constants; PopupController loads a popup by appending such a name to
 * popupPath.
 */
using UnityEngine;

/// <summary>
    /// UIPopup的名字类
    /// 为每个popup建立名字
    /// </summary>
public class UIPopupNames{
    public const string TESTPOPUP = "TestPopups";
    public const string WELCOMEPOPUP = "WelcomePopup";

}

/*
 * Declares a Unity UI Button subclass that adds no members.
 */
using UnityEngine.UI;

public class ButtonEx2 : Button
{
}

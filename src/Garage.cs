/*
 * Each SetcolorN method stores the number N, from 0 to 5, in Color and in PlayerPrefs, then
 * reports full achievement progress.
 */
using UnityEngine;

public class Garage : MonoBehaviour
{
	/// <summary>
	/// PlayerPrefs key the chosen number is saved under; it is set per instance, so separate Garage
	/// objects can write to separate keys.
	/// </summary>
	public string colorS;
	public int Color;

	public void Setcolor0()
	{
		Color=0;
		PlayerPrefs.SetInt(colorS, Color);
		// The callback is empty, so whether the report succeeds is ignored; every Setcolor method
		// does the same.
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, success => {
		});
	}
	public void Setcolor1()
	{
		Color=1;
		PlayerPrefs.SetInt(colorS, Color);
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, success => {
		});
	}
	public void Setcolor2()
	{
		Color=2;
		PlayerPrefs.SetInt(colorS, Color);
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, success => {
		});
	}
	public void Setcolor3()
	{
		Color=3;
		PlayerPrefs.SetInt(colorS, Color);
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, success => {
		});
	}
	public void Setcolor4()
	{
		Color=4;
		PlayerPrefs.SetInt(colorS, Color);
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, success => {
		});
	}
	public void Setcolor5()
	{
		Color=5;
		PlayerPrefs.SetInt(colorS, Color);
		Social.ReportProgress("ACHIEVEMENT_ID", 100.0f, success => {
		});
	}
}

// A small working replacement of the ScreenshotManager plug-in, written from its caller (saveTarget): SaveImage
// writes the texture's image, as loaded into it, to <Pictures>/<album>/<name>.<type> and raises OnImageSaved.
using System;
using System.IO;
using UnityEngine;

public static class ScreenshotManager
{
	public static event Action<string> OnImageSaved;

	public static void SaveImage (Texture2D texture, string fileName, string albumName, string fileType)
	{
		string folder = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify), albumName);
		Directory.CreateDirectory (folder);
		string path = Path.Combine (folder, fileName + "." + fileType);
		File.WriteAllBytes (path, texture.bytes);
		OnImageSaved?.Invoke (path);
	}
}

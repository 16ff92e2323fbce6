using System.IO;

public static class StreamExtension
{
	/// <summary>
	/// Dotnet CL 4.0에만 있는 스트림의 카피를 CL 3.5에 추가.
	/// </summary>
	public static void CopyTo(this Stream stream, Stream destination)
	{
		// Copies until Read returns 0; neither stream is rewound or closed here.
		var buffer = new byte[81920];
		int read;
		while ((read = stream.Read(buffer, 0, buffer.Length)) != 0)
		{
			destination.Write(buffer, 0, read);
		}
	}
}

/*
 * Walks a file frame by frame to produce a duration. Starting at byte 6, it reads one header byte
 * per frame, uses it to jump to the next header, and counts frames; each frame adds 20 to the
 * result, which starts at -1. An IOException leaves -1. Opening in "rw" mode creates an empty file
 * for a missing path, which also yields -1.
 */
using Java.IO;

namespace ZenvoRio
{
	public static class MediaUtil
	{
		public static long getAmrDuration(string path)
		{
			long duration = -1;
			int[] packedSize = { 12, 13, 15, 17, 19, 20, 26, 31, 5, 0, 0, 0, 0, 0, 0, 0 };
			RandomAccessFile randomAccessFile = null;
			try
			{
				Java.IO.File file = new Java.IO.File(path);
				randomAccessFile = new RandomAccessFile(file, "rw");
				long length = file.Length();//文件的长度
				int pos = 6;//设置初始位置
				var frameCount = 0;//初始帧数
				int packedPos = -1;

				/////////////////////////////////////////////////////
				byte[] datas = new byte[1];//初始数据值
				while (pos <= length)
				{
					randomAccessFile.Seek(pos);
					if (randomAccessFile.Read(datas, 0, 1) != 1)
					{
						duration = length > 0 ? ((length - 6) / 650) : 0;
						break;
					}
					// Bits 3 to 6 of the header select a packedSize entry. Example: byte 0x3C
					// gives (60 >> 3) & 15 = 7, packedSize[7] = 31, so pos advances by 32.
					packedPos = ((datas[0]) >> 3) & 0x0F;
					pos += packedSize[packedPos] + 1;
					frameCount++;
				}
				/////////////////////////////////////////////////////

				duration += frameCount * 20;//帧数*20
			}
			catch (IOException e)
			{
			}
			finally
			{
				if (randomAccessFile != null)
				{
					try
					{
						randomAccessFile.Close();
					}
					catch (IOException e)
					{
					}
				}
			}
			return duration;
		}
	}
}

/*
 * XORs a file byte by byte with a repeating 8-byte key, reading in 1024-byte blocks; since XOR is
 * its own inverse, running CryptFile on the output restores the input.
 */
using System.IO;

namespace Utility
{
	/// <summary>
	/// Шифрование файла побайтовым XOR с ключом.
	/// </summary>
	public class Cryptography
	{
		private byte[] m_key={1,2,3,4,5,6,7,8};

		public Cryptography()
		{
		}
		private byte[] GetCryptArray(byte[] ar)
		{
			byte[] res=new byte[ar.Length];
			for(int i=0;i<ar.Length;i++)
			{
				res[i]=(byte)(ar[i]^m_key[i%m_key.Length]);
			}
			return res;
		}
		public void CryptFile(string sourceFile,string destFile)
		{
			FileStream fsSource=new FileStream(sourceFile,FileMode.Open);
			FileStream fsDest=new FileStream(destFile,FileMode.Create);
			fsSource.Position=0;
			int nRead;
			byte[] buffer=new byte[1024];
			while(true)
			{
				nRead=fsSource.Read(buffer,0,1024);
				if(nRead>0)
				{
					// The key restarts at each block yet still lines up with the file offset
					// because 1024 is a multiple of the key length; only the nRead bytes actually
					// read are written.
					fsDest.Write(GetCryptArray(buffer),0,nRead);
				}
				else
				{
					break;
				}
			}
			fsSource.Close();
			fsDest.Close();
		}
	}
}

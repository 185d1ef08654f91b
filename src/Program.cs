/*
 * Command-line tool that encrypts a UTF-8 string with Rijndael in ECB mode and prints Base64, or
 * reverses that. Main picks the direction from the first argument, and enc and dec each build
 * their own cipher with the same 16-byte key, so the output of one feeds the other.
 */
using System;
using System.Text;
using System.Security.Cryptography;
 
public class Program
{
    public static void enc(String text)
    {
        String cipher;
        RijndaelManaged aes_encrypt = new RijndaelManaged();

        aes_encrypt.Mode = CipherMode.ECB;
        byte[] plain= Encoding.UTF8.GetBytes(text);
        byte[] key = new byte[] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
        // ECB uses no IV, so null is accepted. The default PKCS7 padding turns a 5-byte input into
        // one 16-byte block, which is 24 Base64 characters.
        cipher=Convert.ToBase64String(aes_encrypt.CreateEncryptor(key, null).TransformFinalBlock(plain,0,plain.Length)); 
        System.Console.WriteLine(cipher);
    }

    public static void dec(String text)
    {
        String plain;
        RijndaelManaged aes_decrypt = new RijndaelManaged();
        aes_decrypt.Mode = CipherMode.ECB; 
        byte[] key=new byte[]{0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        // Malformed Base64 throws here, and a byte length that is not a multiple of 16 throws in
        // the next step. Nothing catches either.
        byte[] text_bytes=Convert.FromBase64String(text);
        plain = Encoding.UTF8.GetString(aes_decrypt.CreateDecryptor(key, null).TransformFinalBlock(text_bytes, 0, text_bytes.Length));
        System.Console.WriteLine(plain);
    }
 
    public static void Main(string[] args)
    {
        if(args.Length < 2){
            System.Console.WriteLine("usage: enc TEXT | dec BASE64");
            return;
        }
        // Any other first argument does nothing, and extra arguments are ignored.
        if(args[0]=="enc"){
            enc(args[1]);
        }
        else if(args[0]=="dec"){
            dec(args[1]);
        }
    }
}

/*
 * Runs the program's enc and dec commands in-process and compares captured console output,
 * including a round trip with non-ASCII text.
 */
using System;
using System.IO;
using Xunit;

public class ProgramTests
{
    static string Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(args);
        // Trimming drops the trailing newline, so expected strings omit it.
        return output.ToString().Trim();
    }

    // Expected ciphertext from: printf "hello world" | openssl enc -aes-128-ecb -K 00000000000000000000000000000000 | base64
    [Fact]
    public void EncPrintsAesEcbBase64() => Assert.Equal("dImt2pa7nDD7STLgdzFXGg==", Run("enc", "hello world"));

    [Fact]
    public void DecPrintsText()
    {
        Assert.Equal("hello world", Run("dec", "dImt2pa7nDD7STLgdzFXGg=="));
        // The inner Run finishes capturing before the outer one redirects output again.
        Assert.Equal("café", Run("dec", Run("enc", "café")));
    }

    [Fact]
    public void UnknownCommandPrintsNothing() => Assert.Equal("", Run("x", "hello"));
}

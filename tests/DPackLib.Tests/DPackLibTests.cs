/*
 * xUnit tests for DPackLib's mock event maker and binary serializer. Each test instance makes its
 * own random temp directory and removes it recursively in Dispose, so file tests share no state.
 * The tests check the ranges of a mock event's fields. They check that writing twice to one path
 * and then reading returns the second record. They check that reading a missing or empty file
 * gives null, and that writing into an absent folder creates no file.
 */
using System;
using System.IO;
using System.Linq;
using DPackLib;
using Xunit;

namespace DPackLib.Tests
{
    public class DPackLibTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        [Fact]
        public void CreateMockEvent_FillsEventForPanel()
        {
            long before = DateTime.Now.Ticks;
            DataPackEventArgs data = new MockDataMaker().CreateMockEvent("1-Speed");
            long after = DateTime.Now.Ticks;

            Assert.Equal("1-Speed", data.Description);
            Assert.False(data.IsReturned);
            Assert.InRange(data.Data, 0.0, 1.0);
            // InRange includes both ends, so this excludes 1.0 and leaves Data in [0, 1).
            Assert.NotEqual(1.0, data.Data);
            Assert.InRange(data.DateTimeTicks, before, after);
            Assert.True(data.Message.All(c => c >= 'a' && c <= 'z'), data.Message);
            Assert.InRange(data.Message.Length, 5, 15);
            // Together with the range check, the length must be odd: one of 5, 7, 9, 11, 13 or 15.
            Assert.Equal(1, data.Message.Length % 2);
        }

        [Fact]
        public void SerializeData_ThenDeSerializeData_GivesBackLastRecord()
        {
            string path = Path.Combine(this.dir, "1-Speed.dat");
            BinSerializer serializer = new BinSerializer();
            // The first record has a 500-character reply, far longer than the second record's.
            serializer.SerializeData(new DataPackEventArgs { Message = "old", ReplyMessage = new string('x', 500) }, path);
            DataPackEventArgs data = new DataPackEventArgs
            {
                Message = "kaqu",
                Description = "1-Speed",
                IsReturned = true,
                ReplyMessage = "ok",
                Data = 0.25,
                DateTimeTicks = 638000000000000000
            };
            serializer.SerializeData(data, path);

            DataPackEventArgs read = serializer.DeSerializeData(path);

            Assert.Equal(data.Message, read.Message);
            Assert.Equal(data.Description, read.Description);
            Assert.Equal(data.IsReturned, read.IsReturned);
            Assert.Equal(data.ReplyMessage, read.ReplyMessage);
            Assert.Equal(data.Data, read.Data);
            Assert.Equal(data.DateTimeTicks, read.DateTimeTicks);
        }

        [Fact]
        public void ErrorPaths_GiveNullOrNothing()
        {
            BinSerializer serializer = new BinSerializer();
            string empty = Path.Combine(this.dir, "empty.dat");
            File.WriteAllText(empty, "");

            Assert.Null(serializer.DeSerializeData(Path.Combine(this.dir, "none.dat")));
            Assert.Null(serializer.DeSerializeData(empty));
            string missing = Path.Combine(this.dir, "missing", "1-Speed.dat");
            // The "missing" folder is never created, so this call must neither throw nor produce
            // the file.
            serializer.SerializeData(new DataPackEventArgs(), missing);
            Assert.False(File.Exists(missing));
        }
    }
}

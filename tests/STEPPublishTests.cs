/*
 * xUnit tests that run STEPPublish against the stub Inventor API. They publish a temporary model
 * file, then check the output path and the ApplicationProtocolType option that the stub writes as
 * a text line. They also check that a file which is neither part nor assembly is refused with code
 * 1.
 */
using System.IO;
using DWFGenerator.InventorPublish;
using Xunit;

namespace Tests
{
    public class STEPPublishTests
    {
        [Theory]
        [InlineData("part.ipt", null, "part.ipt.stp", 5)]
        [InlineData("assembly.iam", "out.stp", "out.stp", 3)]
        public void PublishesModelToSTEP(string model, string destination, string expected, int protocol)
        {
            // The trailing slash lets paths be built by plain concatenation.
            string folder = Directory.CreateTempSubdirectory().FullName + "/";
            File.WriteAllText(folder + model, "model");
            // With no destination the expected output is the model path plus ".stp"; parts expect
            // protocol 5 and assemblies 3.
            PublishResult result = new STEPPublish().Publish(folder + model, destination == null ? null : folder + destination);
            Assert.Equal(folder + expected, result.FileName);
            Assert.Contains("ApplicationProtocolType=" + protocol, File.ReadAllLines(result.FileName));
        }

        [Fact]
        public void RefusesFileThatIsNotPartOrAssembly()
        {
            Assert.Equal(1, new STEPPublish().Publish("drawing.dwg", null).ErrorCode);
        }
    }
}

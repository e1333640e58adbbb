/*
 * Checks that componentConfig keeps Value within its Minimum and Maximum, and that XmlSerializer
 * round-trips both Name and Value.
 */
using System.IO;
using System.Xml.Serialization;
using IcsBaseClass;
using Xunit;

namespace IcsBaseClass.Tests
{
    public class ComponentConfigTests
    {
        [Fact]
        public void ValueIsClampedToBounds()
        {
            var config = new componentConfig { Minimum = 1, Maximum = 127 };
            // The bounds are set first in the initializer, so 0 rises to the minimum of 1 and 200
            // falls to the maximum of 127.
            config.Value = 0;
            Assert.Equal(1, config.Value);
            config.Value = 200;
            Assert.Equal(127, config.Value);
        }

        [Fact]
        public void XmlRoundTripKeepsValue()
        {
            var config = new componentConfig { Name = "Speed", Minimum = 1, Maximum = 127, DefaultValue = 127 };
            config.Value = 60;
            var serializer = new XmlSerializer(typeof(componentConfig));
            var writer = new StringWriter();
            serializer.Serialize(writer, config);
            // Deserializing the written XML text builds a new object, so the matching fields must
            // come from the serialized form.
            var read = (componentConfig)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("Speed", read.Name);
            Assert.Equal(60, read.Value);
        }
    }
}

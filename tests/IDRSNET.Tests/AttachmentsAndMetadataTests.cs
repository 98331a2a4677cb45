/*
 * Checks the IDRSNET attachment and PDF custom metadata wrappers against the native objects they
 * sit on. Attachments hold a copy of their content taken when they are built, from a file or from
 * a stream's current position, and are freed once. Lists count every Add, duplicates included.
 * Metadata resources report their type and name, and a native type outside the enum makes the type
 * getter throw.
 */
using System.IO;
using System.Text;
using IDRS;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public unsafe class AttachmentsAndMetadataTests
    {
        [Fact]
        public void Attachments_CarryTheirContentAndAreCountedByTheList()
        {
            string strPath = Path.GetTempFileName();
            File.WriteAllText(strPath, "file content");
            var stream = new MemoryStream(Encoding.ASCII.GetBytes("skip:stream content"));
            // Position 5 skips the five bytes of "skip:", so an attachment built from this stream
            // must start reading where the stream stands, giving "stream content".
            stream.Position = 5;

            using var fromFile = new IDRSNET.CAttachment("a.txt", IDRSNET.CAttachment.AttachmentType.Text, strPath);
            using var fromStream = new IDRSNET.CAttachment("b.txt", IDRSNET.CAttachment.AttachmentType.Text, stream, false);
            // Rewriting and then deleting the file before the content is read shows that the
            // attachment copied the bytes when it was built.
            File.WriteAllText(strPath, "changed");
            File.Delete(strPath);
            Assert.Equal("file content", Encoding.ASCII.GetString(fromFile.m_pUnmanaged->GetContent()));
            Assert.Equal("stream content", Encoding.ASCII.GetString(fromStream.m_pUnmanaged->GetContent()));

            using var list = new IDRSNET.CAttachmentsList();
            list.Add(fromFile);
            list.Add(fromStream);
            // The same attachment is added twice and counted twice, so the list does not drop
            // duplicates.
            list.Add(fromFile);
            Assert.Equal(3u, list.Count);
            list.RemoveAt(0);
            Assert.Equal(2u, list.Count);
            list.RemoveAll();
            Assert.Equal(0u, list.Count);
        }

        [Fact]
        public void Attachment_FreesItsNativeAttachmentAndStreamOnce()
        {
            var attachment = new IDRSNET.CAttachment("b.bin", IDRSNET.CAttachment.AttachmentType.AppSpecific, new MemoryStream(new byte[100]));
            IDRS.CAttachment* p = attachment.m_pUnmanaged;

            attachment.Dispose();
            Assert.False(NativeHeap.IsLive(p));
            // This second Dispose must not throw. NativeHeap.Release throws for a pointer it no
            // longer holds, so the wrapper must not free the block again.
            attachment.Dispose();
        }

        [Fact]
        public void MetadataResources_KnowTheirTypeAndCountTheirProperties()
        {
            // The accented name is stored natively as UTF-8, so this round trip checks that the
            // name is decoded back as UTF-8.
            using var container = new CPdfCustomMetadataContainer("Invoice données");
            Assert.Equal(CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.Container, container.MetadataResourceType);
            Assert.Equal("Invoice données", container.ContainerName);

            using var properties = new IDRSNET.CPdfCustomMetadataPropertyList();
            using var number = new IDRSNET.CPdfCustomMetadataProperty("Number", "42");
            using var date = new IDRSNET.CPdfCustomMetadataProperty("Date", "2026-12-14");
            Assert.Equal(CPdfCustomMetadataResource.ePdfCustomMetadataResourceType.PropertyList, properties.MetadataResourceType);
            properties.Add(number);
            properties.Add(date);
            properties.Add(number);
            Assert.Equal(3u, properties.Count);
            properties.RemoveAt(1);
            Assert.Equal(2u, properties.Count);
            properties.RemoveAll();
            Assert.Equal(0u, properties.Count);
        }

        [Fact]
        public void MetadataResourceOfAnotherType_Throws()
        {
            using var container = new CPdfCustomMetadataContainer("c");
            // Type 2 lies past both members, Container and PropertyList, and the getter must
            // reject it with an error naming Failure.
            container.m_pUnmanagedObject->m_eType = (IDRS.CPdfCustomMetadataResource.ePdfCustomMetadataResourceType)2;

            var error = Assert.Throws<CIDRSException>(() => container.MetadataResourceType);
            Assert.Contains(nameof(ErrorCode.Failure), error.Message);
        }
    }
}

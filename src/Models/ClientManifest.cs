using System.Collections.Generic;

namespace v232.Launcher.WPF.Models
{
    // 업데이트 서버의 manifest.json. JavaScriptSerializer 가 이름 그대로 읽는다.
    public class ClientManifest
    {
        public string version { get; set; }
        public List<ClientManifestFile> files { get; set; }
    }

    public class ClientManifestFile
    {
        public string path { get; set; }        // 게임 폴더 기준, '/' 로 나눈다.
        public long size { get; set; }
        public string sha256 { get; set; }
        public string enc { get; set; }         // "gzip" 이면 .gz 로 받는다.
        public long encSize { get; set; }
        public string encSha256 { get; set; }
    }
}

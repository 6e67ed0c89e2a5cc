/*
 * Holds a fixed in-memory table of chat commands and narrows it for display. Each entry carries
 * aliases, a category label, a rank name and its ordinal, an argument count, a usage text and a
 * description. The table and the category list are static readonly fields, built once when the
 * class is first used, and nothing here writes to them afterwards. Filter is the only logic. It
 * walks the table in declared order and keeps each entry whose rank ordinal is at or below the
 * caller's, whose category matches, and whose text contains the search term. Filter keeps no state
 * between calls, so a caller can simply run it again whenever the rank, category or search text
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace v232.Launcher.WPF.Services
{
    /// <summary>
    /// Built-in player-command reference.
    /// Rank ordinals used here: Player=0, Tester=1, GameMaster=3, Admin=4.
    /// The launcher offers commands up to the player's own rank.
    /// </summary>
    public static class CommandCatalog
    {
        /// <summary>
        /// Ordered table that Filter scans from first to last, so this order is the order of every
        /// result; the blocks follow the same category order as Categories. Filter reads only
        /// RankOrdinal, Category, Name, Aliases, Usage and Description, and never the Rank string
        /// or Args. Name and Aliases must be non-null in every entry, because the search path calls
        /// methods on them without a null check; Usage and Description may be null. Names are not
        /// unique here: "dp" and "vp" each appear twice, and "randomportal" is both a name and an
        /// alias of "rp". Readonly fixes only the array reference, not its elements.
        /// </summary>
        public static readonly CommandInfo[] All = new CommandInfo[]
        {
            new CommandInfo { Name = "actionbar", Aliases = new[] { "actionbar" }, Category = "기타", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !actionbar <type>", UsageFromSource = true, Description = "지정한 종류의 액션바 UI를 표시한다." },
            new CommandInfo { Name = "done", Aliases = new[] { "done" }, Category = "기타", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!done", UsageFromSource = false, Description = "캐릭터를 즉시 강화한다. HP/MP 25만, 주스탯 1000, 레벨 275로 설정한다." },
            new CommandInfo { Name = "kaisercolour", Aliases = new[] { "kaisercolour", "kaisercolor" }, Category = "기타", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Usage: !kaisercolour <main> <sub>", UsageFromSource = true, Description = "카이저의 메인·서브 색상을 바꾼다." },
            new CommandInfo { Name = "ld", Aliases = new[] { "ld", "liedetector" }, Category = "기타", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "Not enough args! Use !ld <name> or !ld @me to test.", UsageFromSource = true, Description = "지정한 캐릭터에게 라이 디텍터(매크로 검사)를 발동한다. @me 로 본인 테스트가 가능하다." },
            new CommandInfo { Name = "setcontroller", Aliases = new[] { "setcontroller" }, Category = "기타", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "!setcontroller <arg1>", UsageFromSource = false, Description = "오브젝트의 컨트롤러를 지정한 대상으로 바꾼다." },
            new CommandInfo { Name = "usects", Aliases = new[] { "usects", "cts" }, Category = "기타", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "!usects <arg1> <arg2>", UsageFromSource = false, Description = "비트 위치로 지정한 임시 스탯(CTS)을 직접 적용하는 디버그 명령이다." },

            new CommandInfo { Name = "charinfo", Aliases = new[] { "charinfo", "cinfo" }, Category = "디버그/테스트", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !cinfo <character name>", UsageFromSource = true, Description = "지정한 캐릭터의 상세 정보를 조회한다." },
            new CommandInfo { Name = "checkid", Aliases = new[] { "checkid", "getid", "charid", "id" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!checkid", UsageFromSource = false, Description = "현재 캐릭터의 ID를 출력한다." },
            new CommandInfo { Name = "debug", Aliases = new[] { "debug", "debugmode" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!debug", UsageFromSource = false, Description = "디버그 모드를 켜고 끈다." },
            new CommandInfo { Name = "fromascii", Aliases = new[] { "fromascii" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!fromascii <arg1>", UsageFromSource = false, Description = "ASCII 문자열을 16진수로 변환해 출력한다." },
            new CommandInfo { Name = "fromhex", Aliases = new[] { "fromhex" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!fromhex", UsageFromSource = false, Description = "16진수 문자열을 사람이 읽을 수 있는 형태로 변환한다." },
            new CommandInfo { Name = "fromhexbe", Aliases = new[] { "fromhexbe", "hexbe" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!fromhexbe", UsageFromSource = false, Description = "16진수 문자열을 빅엔디안으로 해석해 변환한다." },
            new CommandInfo { Name = "getprojectiles", Aliases = new[] { "getprojectiles", "projectiles" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!getprojectiles", UsageFromSource = false, Description = "화살·표창 등 투사체 소모품을 1000개씩 지급한다." },
            new CommandInfo { Name = "lookup", Aliases = new[] { "lookup", "find" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Needs more args! <what to lookup> <id/(part of) name>", UsageFromSource = true, Description = "아이템·맵·몹 등을 ID나 이름 일부로 검색한다." },
            new CommandInfo { Name = "obj", Aliases = new[] { "obj", "testobj" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Usage: !obj <tag> <visible>", UsageFromSource = true, Description = "맵 오브젝트의 표시 여부를 태그로 바꾼다." },
            new CommandInfo { Name = "openui", Aliases = new[] { "openui", "ui" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!openui <arg1>", UsageFromSource = false, Description = "지정한 ID의 UI 창을 연다." },
            new CommandInfo { Name = "packet", Aliases = new[] { "packet" }, Category = "디버그/테스트", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !packet <op> <data>", UsageFromSource = true, Description = "지정한 opcode와 데이터로 패킷을 직접 전송한다." },
            new CommandInfo { Name = "packetlist", Aliases = new[] { "packetlist" }, Category = "디버그/테스트", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !packet <op> <data>", UsageFromSource = true, Description = "지정한 opcode부터 10개를 연속으로 보내는 패킷 테스트다." },
            new CommandInfo { Name = "remote", Aliases = new[] { "remote", "testremote" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!remote", UsageFromSource = false, Description = "캐릭터 복제본을 내보냈다 다시 들여보내는 리스폰 테스트다." },
            new CommandInfo { Name = "sendQRvalue", Aliases = new[] { "sendQRvalue", "qr" }, Category = "디버그/테스트", Rank = "Admin", RankOrdinal = 4, Args = 2, Usage = "Usage: !qr <questid> <qrValue>", UsageFromSource = true, Description = "퀘스트 기록(QR) 값을 직접 설정한다." },
            new CommandInfo { Name = "showfh", Aliases = new[] { "showfh", "showfootholds" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "!showfh <arg1> <arg2> <arg3>", UsageFromSource = false, Description = "맵의 발판(foothold) 정보를 표시한다." },
            new CommandInfo { Name = "test", Aliases = new[] { "test" }, Category = "디버그/테스트", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!test", UsageFromSource = false, Description = "개발용 임시 테스트 명령으로, 내용이 비어 있을 수 있다." },
            new CommandInfo { Name = "testaa", Aliases = new[] { "testaa", "aa" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Usage: !aa <skillid> <slv> <delay>", UsageFromSource = true, Description = "지정한 스킬의 장판(AffectedArea)을 발밑에 생성한다." },
            new CommandInfo { Name = "testcts", Aliases = new[] { "testcts" }, Category = "디버그/테스트", Rank = "Admin", RankOrdinal = 4, Args = 2, Usage = "!testcts <arg1> <arg2>", UsageFromSource = false, Description = "지정한 값의 임시 스탯(CTS) 패킷을 테스트로 전송한다." },
            new CommandInfo { Name = "toascii", Aliases = new[] { "toascii" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!toascii", UsageFromSource = false, Description = "16진수를 ASCII 문자열로 변환해 출력한다." },
            new CommandInfo { Name = "tohex", Aliases = new[] { "tohex" }, Category = "디버그/테스트", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!tohex <arg1>", UsageFromSource = false, Description = "입력값을 16진수로 변환해 출력한다." },
            new CommandInfo { Name = "amountonline", Aliases = new[] { "amountonline", "playercount", "count", "online", "onlineamount" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!amountonline", UsageFromSource = false, Description = "현재 접속 인원 수를 출력한다." },
            new CommandInfo { Name = "bosscd", Aliases = new[] { "bosscd" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!bosscd <arg1>", UsageFromSource = false, Description = "보스 재도전 대기시간을 조회하거나 조정한다." },
            new CommandInfo { Name = "broadcast", Aliases = new[] { "broadcast", "br" }, Category = "서버", Rank = "GameMaster", RankOrdinal = 3, Args = 0, Usage = "Usage: !broadcast <msg>", UsageFromSource = true, Description = "서버 전체에 공지 메시지를 보낸다." },
            new CommandInfo { Name = "cancelshutdown", Aliases = new[] { "cancelshutdown" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!cancelshutdown", UsageFromSource = false, Description = "예약된 서버 종료를 취소한다." },
            new CommandInfo { Name = "clearcache", Aliases = new[] { "clearcache" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!clearcache", UsageFromSource = false, Description = "서버 캐시를 비운다." },
            new CommandInfo { Name = "fieldevent", Aliases = new[] { "fieldevent" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 2, Usage = "!fieldevent <arg1> <arg2>", UsageFromSource = false, Description = "맵 이벤트를 실행한다." },
            new CommandInfo { Name = "help", Aliases = new[] { "help" }, Category = "서버", Rank = "Player", RankOrdinal = 0, Args = 0, Usage = "!help", UsageFromSource = false, Description = "자신의 등급에서 쓸 수 있는 명령어 목록을 출력한다." },
            new CommandInfo { Name = "mapplayers", Aliases = new[] { "mapplayers" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!mapplayers", UsageFromSource = false, Description = "현재 맵에 있는 플레이어 목록을 출력한다." },
            new CommandInfo { Name = "pirateequips", Aliases = new[] { "pirateequips" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!pirateequips", UsageFromSource = false, Description = "해적용 기본 장비 세트를 지급한다." },
            new CommandInfo { Name = "players", Aliases = new[] { "players", "onlineplayers" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!players", UsageFromSource = false, Description = "접속 중인 플레이어 목록을 출력한다." },
            new CommandInfo { Name = "rankings", Aliases = new[] { "rankings" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!rankings", UsageFromSource = false, Description = "랭킹 정보를 조회한다." },
            new CommandInfo { Name = "reloadscript", Aliases = new[] { "reloadscript", "reloadscripts", "rs" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!reloadscript", UsageFromSource = false, Description = "스크립트를 다시 읽어들인다." },
            new CommandInfo { Name = "resetallbosscd", Aliases = new[] { "resetallbosscd", "allbosscd" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!resetallbosscd", UsageFromSource = false, Description = "모든 보스의 재도전 대기시간을 초기화한다." },
            new CommandInfo { Name = "savemap", Aliases = new[] { "savemap" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Incorrect Syntax: !SaveMap <save/go> <key>", UsageFromSource = true, Description = "현재 맵을 키로 저장하고 나중에 그 키로 이동한다. save / go / list 를 쓴다." },
            new CommandInfo { Name = "script", Aliases = new[] { "script" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "!script <type> <name>", UsageFromSource = true, Description = "지정한 종류와 이름의 스크립트를 실행한다." },
            new CommandInfo { Name = "shutdown", Aliases = new[] { "shutdown" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 2, Usage = "!shutdown <arg1> <arg2>", UsageFromSource = false, Description = "서버 종료를 예약한다." },
            new CommandInfo { Name = "sm", Aliases = new[] { "sm", "surprisemission" }, Category = "서버", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!sm", UsageFromSource = false, Description = "서프라이즈 미션을 발생시킨다." },
            new CommandInfo { Name = "weather", Aliases = new[] { "weather", "weathereffect" }, Category = "서버", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !weather <type>", UsageFromSource = true, Description = "맵에 지정한 종류의 날씨 효과를 적용한다." },

            new CommandInfo { Name = "atom", Aliases = new[] { "atom" }, Category = "소환/몬스터", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!atom", UsageFromSource = false, Description = "키네시스 오브(포스 아톰) 연출을 테스트한다." },
            new CommandInfo { Name = "bonusSkill", Aliases = new[] { "bonusSkill" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!bonusSkill <SkillId>", UsageFromSource = true, Description = "지정한 보너스 스킬을 부여한다." },
            new CommandInfo { Name = "bypassskillcd", Aliases = new[] { "bypassskillcd", "ignoreskillcd", "bypasskillcd", "cd" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!bypassskillcd", UsageFromSource = false, Description = "스킬 재사용 대기시간 무시를 켜고 끈다." },
            new CommandInfo { Name = "damagemobs", Aliases = new[] { "damagemobs" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !damagemobs <damage>", UsageFromSource = true, Description = "맵의 몬스터 전체에 지정한 데미지를 준다." },
            new CommandInfo { Name = "forcechase", Aliases = new[] { "forcechase" }, Category = "소환/몬스터", Rank = "GameMaster", RankOrdinal = 3, Args = 0, Usage = "!forcechase", UsageFromSource = false, Description = "몬스터가 강제로 추격하게 만든다." },
            new CommandInfo { Name = "forceskill", Aliases = new[] { "forceskill" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Usage: !forceskill <mobid> <level> <slv>", UsageFromSource = true, Description = "지정한 몬스터가 지정한 스킬을 쓰게 만든다." },
            new CommandInfo { Name = "getnpcsinrect", Aliases = new[] { "getnpcsinrect", "getnpcs" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!getnpcsinrect", UsageFromSource = false, Description = "주변 범위 안의 NPC 목록을 출력한다." },
            new CommandInfo { Name = "getphantomstolenskills", Aliases = new[] { "getphantomstolenskills" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!getphantomstolenskills", UsageFromSource = false, Description = "팬텀이 훔친 스킬 목록을 출력한다." },
            new CommandInfo { Name = "getskill", Aliases = new[] { "getskill" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Needs more args! <id> <cur> <max>", UsageFromSource = true, Description = "지정한 스킬을 현재 레벨과 마스터 레벨을 지정해 습득한다." },
            new CommandInfo { Name = "idkboss", Aliases = new[] { "idkboss", "idkboss" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !idkboss <packet to send>", UsageFromSource = true, Description = "보스 관련 패킷을 직접 보내는 테스트 명령이다." },
            new CommandInfo { Name = "killmobs", Aliases = new[] { "killmobs" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Usage: !killmobs <true/false (enable drops for killed mobs)> (<templateId>)", UsageFromSource = true, Description = "맵의 몬스터를 모두 처치한다. 드랍 여부를 지정할 수 있다." },
            new CommandInfo { Name = "lookupreactor", Aliases = new[] { "lookupreactor", "reactors" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!lookupreactor", UsageFromSource = false, Description = "리액터 정보를 검색한다." },
            new CommandInfo { Name = "maxskills", Aliases = new[] { "maxskills" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!maxskills", UsageFromSource = false, Description = "보유 스킬을 모두 마스터 레벨로 만든다." },
            new CommandInfo { Name = "mobcontroller", Aliases = new[] { "mobcontroller" }, Category = "소환/몬스터", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "!mobcontroller <arg1>", UsageFromSource = false, Description = "몬스터의 컨트롤러를 바꾼다." },
            new CommandInfo { Name = "mobinfo", Aliases = new[] { "mobinfo" }, Category = "소환/몬스터", Rank = "Player", RankOrdinal = 0, Args = 0, Usage = "!mobinfo", UsageFromSource = false, Description = "몬스터 정보 표시를 켜고 끈다." },
            new CommandInfo { Name = "mobskillinfo", Aliases = new[] { "mobskillinfo", "mobattackinfo" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !mobskillinfo <mobTemplateId>", UsageFromSource = true, Description = "지정한 몬스터의 스킬 정보를 출력한다." },
            new CommandInfo { Name = "mobstat", Aliases = new[] { "mobstat" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!mobstat", UsageFromSource = false, Description = "몬스터 스탯 정보를 출력한다." },
            new CommandInfo { Name = "npc", Aliases = new[] { "npc", "spawnnpc" }, Category = "소환/몬스터", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "!npc <arg1>", UsageFromSource = false, Description = "지정한 ID의 NPC를 소환한다." },
            new CommandInfo { Name = "npcinfo", Aliases = new[] { "npcinfo" }, Category = "소환/몬스터", Rank = "Player", RankOrdinal = 0, Args = 0, Usage = "!npcinfo", UsageFromSource = false, Description = "NPC 정보 표시를 켜고 끈다." },
            new CommandInfo { Name = "npcspecialaction", Aliases = new[] { "npcspecialaction" }, Category = "소환/몬스터", Rank = "Admin", RankOrdinal = 4, Args = 3, Usage = "Usage: !npcspecialaction <npc template id> <special action name>", UsageFromSource = true, Description = "지정한 NPC에게 특수 동작을 실행시킨다." },
            new CommandInfo { Name = "obstacleatom", Aliases = new[] { "obstacleatom", "oa" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 4, Usage = "Usage: !oa <hitboxrange> <vPerSec> <maxP> <type>", UsageFromSource = true, Description = "장애물 아톰(투사체) 연출을 테스트한다." },
            new CommandInfo { Name = "pnpc", Aliases = new[] { "pnpc" }, Category = "소환/몬스터", Rank = "GameMaster", RankOrdinal = 3, Args = 2, Usage = "Usage: !pnpc <id> | !pnpc delete <id>", UsageFromSource = true, Description = "NPC를 맵에 영구 배치하거나 삭제한다." },
            new CommandInfo { Name = "randAreaSkill", Aliases = new[] { "randAreaSkill" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!randAreaSkill <SkillId>", UsageFromSource = true, Description = "지정한 스킬을 임의 범위에 발동시킨다." },
            new CommandInfo { Name = "reactorinfo", Aliases = new[] { "reactorinfo" }, Category = "소환/몬스터", Rank = "Player", RankOrdinal = 0, Args = 0, Usage = "!reactorinfo", UsageFromSource = false, Description = "리액터 정보 표시를 켜고 끈다." },
            new CommandInfo { Name = "rnpc", Aliases = new[] { "rnpc" }, Category = "소환/몬스터", Rank = "GameMaster", RankOrdinal = 3, Args = 2, Usage = "Usage: !rnpc <id> | !rnpc delete <id>", UsageFromSource = true, Description = "NPC를 맵에 배치하거나 삭제한다." },
            new CommandInfo { Name = "runestone", Aliases = new[] { "runestone" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!runestone <arg1>", UsageFromSource = false, Description = "룬 스톤을 맵에 생성한다." },
            new CommandInfo { Name = "skillinfo", Aliases = new[] { "skillinfo", "skillinfomode", "si" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!skillinfo", UsageFromSource = false, Description = "스킬 정보 표시를 켜고 끈다." },
            new CommandInfo { Name = "spawn", Aliases = new[] { "spawn" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Usage: !spawn <id> (<amount> <hp>).", UsageFromSource = true, Description = "지정한 몬스터를 수량과 HP를 지정해 소환한다." },
            new CommandInfo { Name = "spawnreactor", Aliases = new[] { "spawnreactor", "reactor" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !reactor <id>", UsageFromSource = true, Description = "지정한 ID의 리액터를 생성한다." },
            new CommandInfo { Name = "ssb", Aliases = new[] { "ssb", "changessb" }, Category = "소환/몬스터", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !ssb <num>", UsageFromSource = true, Description = "서프라이즈 박스 관련 값을 바꾼다." },
            new CommandInfo { Name = "stealskilllist", Aliases = new[] { "stealskilllist" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!stealskilllist", UsageFromSource = false, Description = "훔칠 수 있는 스킬 목록을 출력한다." },
            new CommandInfo { Name = "testmobaa", Aliases = new[] { "testmobaa", "mobaa" }, Category = "소환/몬스터", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Usage: !aa <skillid> <slv> <delay>", UsageFromSource = true, Description = "몬스터 스킬의 장판(AffectedArea)을 테스트로 생성한다." },

            new CommandInfo { Name = "archerequips", Aliases = new[] { "archerequips" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!archerequips", UsageFromSource = false, Description = "궁수용 기본 장비 세트를 지급한다." },
            new CommandInfo { Name = "cleardrop", Aliases = new[] { "cleardrop", "cleardrops" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!cleardrop", UsageFromSource = false, Description = "맵에 떨어진 아이템을 모두 없앤다." },
            new CommandInfo { Name = "clearinv", Aliases = new[] { "clearinv" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Syntax Error: !ClearInv <Inventory Type> <Start Index> <End Index>", UsageFromSource = true, Description = "지정한 인벤토리 탭의 지정 범위 칸을 비운다." },
            new CommandInfo { Name = "getitem", Aliases = new[] { "getitem", "item" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!getitem <arg1>", UsageFromSource = false, Description = "지정한 ID의 아이템을 지급한다." },
            new CommandInfo { Name = "gift", Aliases = new[] { "gift" }, Category = "아이템", Rank = "Admin", RankOrdinal = 4, Args = 3, Usage = "Usage: !gift <player> <itemID> <quantity> <message>", UsageFromSource = true, Description = "지정한 플레이어에게 아이템을 메시지와 함께 선물한다." },
            new CommandInfo { Name = "giveitem", Aliases = new[] { "giveitem" }, Category = "아이템", Rank = "GameMaster", RankOrdinal = 3, Args = 3, Usage = "Usage: !giveitem <playername> <item query (id/name)> <?quantity?>", UsageFromSource = true, Description = "지정한 플레이어에게 아이템을 ID나 이름으로 지급한다." },
            new CommandInfo { Name = "givenx", Aliases = new[] { "givenx" }, Category = "아이템", Rank = "GameMaster", RankOrdinal = 3, Args = 2, Usage = "Usage: !givenx [name] [amount]", UsageFromSource = true, Description = "지정한 계정에 NX(캐시)를 지급한다." },
            new CommandInfo { Name = "invincible", Aliases = new[] { "invincible", "god", "godmode" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!invincible", UsageFromSource = false, Description = "무적 상태를 켜고 끈다." },
            new CommandInfo { Name = "mageequips", Aliases = new[] { "mageequips" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!mageequips", UsageFromSource = false, Description = "법사용 기본 장비 세트를 지급한다." },
            new CommandInfo { Name = "mesos", Aliases = new[] { "mesos", "money" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!mesos <arg1>", UsageFromSource = false, Description = "메소를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "mount", Aliases = new[] { "mount" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Needs more args! <id>", UsageFromSource = true, Description = "지정한 ID의 탈것에 탑승시킨다." },
            new CommandInfo { Name = "nx", Aliases = new[] { "nx", "setnx" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!nx <arg1>", UsageFromSource = false, Description = "보유 NX를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "nxtest", Aliases = new[] { "nxtest", "testnx" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Usage: !testnx <level> <hp>", UsageFromSource = true, Description = "몬스터의 NX 드랍량 계산을 테스트한다." },
            new CommandInfo { Name = "ownership", Aliases = new[] { "ownership" }, Category = "아이템", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!ownership", UsageFromSource = false, Description = "아이템 소유권 관련 테스트 명령이다." },
            new CommandInfo { Name = "proitem", Aliases = new[] { "proitem" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 4, Usage = "Needs more args! <id> <Stat> <Attack> <Flame stats>", UsageFromSource = true, Description = "지정한 장비를 주스탯·공격력·추가옵션이 채워진 상태로 지급한다." },
            new CommandInfo { Name = "removedrops", Aliases = new[] { "removedrops", "drops" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!removedrops", UsageFromSource = false, Description = "맵의 드랍 아이템을 제거한다." },
            new CommandInfo { Name = "setbonuspotential", Aliases = new[] { "setbonuspotential", "setbpotential", "setbpot" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 4, Usage = "Usage: !setbpot <inv position> <id 1st line> <id 2nd line> <id 3rd line>", UsageFromSource = true, Description = "인벤토리 칸의 장비에 에디셔널 잠재능력 3줄을 설정한다." },
            new CommandInfo { Name = "setflame", Aliases = new[] { "setflame", "flame" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Usage: !flame <inv position> <flame type> <value>", UsageFromSource = true, Description = "인벤토리 칸의 장비에 추가옵션 한 종류를 설정한다." },
            new CommandInfo { Name = "setflames", Aliases = new[] { "setflames", "flames" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 6, Usage = "Usage: !flames <inv position> <stats> <att> <as%> <td%> <bd%>", UsageFromSource = true, Description = "인벤토리 칸의 장비에 추가옵션 여러 종류를 한 번에 설정한다." },
            new CommandInfo { Name = "setpotential", Aliases = new[] { "setpotential", "setpot" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 4, Usage = "Usage: !setpot <inv position> <id 1st line> <id 2nd line> <id 3rd line>", UsageFromSource = true, Description = "인벤토리 칸의 장비에 잠재능력 3줄을 설정한다." },
            new CommandInfo { Name = "shop", Aliases = new[] { "shop" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!shop <arg1>", UsageFromSource = false, Description = "상점 UI를 연다. ID를 주지 않으면 기본 상점이 열린다." },
            new CommandInfo { Name = "showinvinfo", Aliases = new[] { "showinvinfo", "invinfo" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!showinvinfo", UsageFromSource = false, Description = "인벤토리 상태 정보를 출력한다." },
            new CommandInfo { Name = "tag", Aliases = new[] { "tag", "tagitem" }, Category = "아이템", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !tag <equipPos>", UsageFromSource = true, Description = "지정한 장비 칸의 아이템에 태그를 붙인다." },
            new CommandInfo { Name = "testdrop", Aliases = new[] { "testdrop", "droptest" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "!testdrop <arg1> <arg2>", UsageFromSource = false, Description = "드랍 동작을 테스트한다." },
            new CommandInfo { Name = "thiefequips", Aliases = new[] { "thiefequips" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!thiefequips", UsageFromSource = false, Description = "도적용 기본 장비 세트를 지급한다." },
            new CommandInfo { Name = "warriorequips", Aliases = new[] { "warriorequips" }, Category = "아이템", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!warriorequips", UsageFromSource = false, Description = "전사용 기본 장비 세트를 지급한다." },

            new CommandInfo { Name = "buffmap", Aliases = new[] { "buffmap", "buffme" }, Category = "이동", Rank = "Admin", RankOrdinal = 4, Args = 2, Usage = "!buffmap", UsageFromSource = true, Description = "맵에 있는 인원 전체에게 버프를 적용한다." },
            new CommandInfo { Name = "checkmap", Aliases = new[] { "checkmap" }, Category = "이동", Rank = "GameMaster", RankOrdinal = 3, Args = 0, Usage = "!checkmap", UsageFromSource = false, Description = "현재 맵에 있는 캐릭터와 신뢰도를 출력한다." },
            new CommandInfo { Name = "fieldeffect", Aliases = new[] { "fieldeffect" }, Category = "이동", Rank = "Admin", RankOrdinal = 4, Args = 15, Usage = "Usage: !fieldeffect <type> <string> <string2> <string3> <arg1> <arg2> <arg3> <arg4> <arg5> <arg6> <arg7> <arg8> <arg9> <arg10> <string4>", UsageFromSource = true, Description = "맵에 지정한 종류의 연출 효과를 재생한다." },
            new CommandInfo { Name = "fp", Aliases = new[] { "fp", "findportal" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Invalid args. Use !findportal <id/name>", UsageFromSource = true, Description = "현재 맵에서 포탈을 ID나 이름으로 찾는다." },
            new CommandInfo { Name = "goto", Aliases = new[] { "goto" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Use !goto <location>", UsageFromSource = true, Description = "미리 정의된 장소 이름으로 이동한다." },
            new CommandInfo { Name = "np", Aliases = new[] { "np", "nearestportal" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!np", UsageFromSource = false, Description = "현재 맵 정보와 주변 포탈 정보를 출력한다." },
            new CommandInfo { Name = "pull", Aliases = new[] { "pull" }, Category = "이동", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!pull", UsageFromSource = false, Description = "주변 대상을 자신 쪽으로 끌어당긴다." },
            new CommandInfo { Name = "randomportal", Aliases = new[] { "randomportal" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!randomportal", UsageFromSource = false, Description = "맵의 임의 포탈로 이동한다." },
            new CommandInfo { Name = "rp", Aliases = new[] { "rp", "randomportal" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!rp", UsageFromSource = false, Description = "맵의 임의 포탈로 이동한다." },
            new CommandInfo { Name = "setmap", Aliases = new[] { "setmap" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!setmap <arg1>", UsageFromSource = false, Description = "현재 맵을 지정한 맵으로 바꾼다." },
            new CommandInfo { Name = "setportal", Aliases = new[] { "setportal" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!setportal <arg1>", UsageFromSource = false, Description = "포탈을 지정한 값으로 설정한다." },
            new CommandInfo { Name = "tp", Aliases = new[] { "tp", "teleport" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Usage: !tp <x> <y>", UsageFromSource = true, Description = "현재 맵 안에서 지정한 좌표로 순간이동한다." },
            new CommandInfo { Name = "unstuck", Aliases = new[] { "unstuck" }, Category = "이동", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "Incorrect usage: !unstuck <username>", UsageFromSource = true, Description = "맵에 끼인 캐릭터를 정상 위치로 되돌린다." },
            new CommandInfo { Name = "warphere", Aliases = new[] { "warphere" }, Category = "이동", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "!warphere <arg1>", UsageFromSource = false, Description = "지정한 캐릭터를 자신이 있는 곳으로 소환한다." },
            new CommandInfo { Name = "warpmap", Aliases = new[] { "warpmap", "warpfield" }, Category = "이동", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "Incorrect usage! Usage: !warpmap <fieldId>", UsageFromSource = true, Description = "자신을 지정한 맵 ID로 이동시킨다." },
            new CommandInfo { Name = "warpother", Aliases = new[] { "warpother" }, Category = "이동", Rank = "GameMaster", RankOrdinal = 3, Args = 2, Usage = "Incorrect usage: !warpother <name> <field id to warp to>", UsageFromSource = true, Description = "지정한 캐릭터를 지정한 맵으로 이동시킨다." },
            new CommandInfo { Name = "warptoplayer", Aliases = new[] { "warptoplayer", "warpto" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !warpto <playername>", UsageFromSource = true, Description = "지정한 캐릭터가 있는 곳으로 이동한다." },
            new CommandInfo { Name = "warptouser", Aliases = new[] { "warptouser", "warpuser" }, Category = "이동", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !warpto <username>", UsageFromSource = true, Description = "지정한 계정의 캐릭터가 있는 곳으로 이동한다." },

            new CommandInfo { Name = "ban", Aliases = new[] { "ban" }, Category = "제재", Rank = "GameMaster", RankOrdinal = 3, Args = 3, Usage = "Not enough args! Use !ban <name> <amount> <min/hour/day/week/month/year> <reason>", UsageFromSource = true, Description = "지정한 계정을 기간과 사유를 지정해 차단한다." },
            new CommandInfo { Name = "checkban", Aliases = new[] { "checkban", "baninfo" }, Category = "제재", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "Usage: !checkban/baninfo <charname>", UsageFromSource = true, Description = "지정한 캐릭터의 차단 상태를 조회한다." },
            new CommandInfo { Name = "dc", Aliases = new[] { "dc" }, Category = "제재", Rank = "GameMaster", RankOrdinal = 3, Args = 1, Usage = "Not enough args! Use !dc <name>", UsageFromSource = true, Description = "지정한 캐릭터의 접속을 강제로 끊는다." },

            new CommandInfo { Name = "af", Aliases = new[] { "af", "setaf" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "!af <equip position> <amount>", UsageFromSource = true, Description = "장비의 아케인포스 수치를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "androidemotion", Aliases = new[] { "androidemotion", "androide" }, Category = "캐릭터", Rank = "Admin", RankOrdinal = 4, Args = 2, Usage = "Usage: !androide <emotionId> [durationMs]", UsageFromSource = true, Description = "안드로이드에게 지정한 감정표현을 재생시킨다." },
            new CommandInfo { Name = "ap", Aliases = new[] { "ap", "setap" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!ap <arg1>", UsageFromSource = false, Description = "남은 AP를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "calcdamage", Aliases = new[] { "calcdamage", "calc" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!calcdamage", UsageFromSource = false, Description = "현재 캐릭터의 데미지를 계산해 채팅창에 출력한다." },
            new CommandInfo { Name = "chuc", Aliases = new[] { "chuc", "starforce", "sf" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Not enough args! Usage: !sf <equip position in inventory> <star force>", UsageFromSource = true, Description = "인벤토리 칸의 장비에 스타포스 강화 수치를 설정한다." },
            new CommandInfo { Name = "completequest", Aliases = new[] { "completequest" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 2, Usage = "Usage: !completequest <startquestid> <endquestid?>", UsageFromSource = true, Description = "지정한 범위의 퀘스트를 완료 처리한다." },
            new CommandInfo { Name = "curhp", Aliases = new[] { "curhp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!curhp <arg1>", UsageFromSource = false, Description = "현재 HP를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "curmp", Aliases = new[] { "curmp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!curmp <arg1>", UsageFromSource = false, Description = "현재 MP를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "dex", Aliases = new[] { "dex", "setdex" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!dex <arg1>", UsageFromSource = false, Description = "DEX를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "dp", Aliases = new[] { "dp", "setdp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!dp <arg1>", UsageFromSource = false, Description = "계정의 기부 포인트를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "dp", Aliases = new[] { "dp", "donationpoints" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !dp <amount to add>", UsageFromSource = true, Description = "계정의 기부 포인트를 지정한 만큼 더한다." },
            new CommandInfo { Name = "fifthjob", Aliases = new[] { "fifthjob", "V" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!fifthjob", UsageFromSource = false, Description = "5차 전직을 처리한다." },
            new CommandInfo { Name = "heal", Aliases = new[] { "heal" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!heal <arg1>", UsageFromSource = false, Description = "HP와 MP를 회복시킨다." },
            new CommandInfo { Name = "hide", Aliases = new[] { "hide" }, Category = "캐릭터", Rank = "GameMaster", RankOrdinal = 3, Args = 0, Usage = "!hide", UsageFromSource = false, Description = "GM 투명화를 켜고 끈다." },
            new CommandInfo { Name = "hp", Aliases = new[] { "hp", "sethp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!hp <arg1>", UsageFromSource = false, Description = "최대 HP를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "hypertp", Aliases = new[] { "hypertp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!hypertp", UsageFromSource = false, Description = "하이퍼 텔레포트 락 아이템을 지급한다." },
            new CommandInfo { Name = "inspect", Aliases = new[] { "inspect" }, Category = "캐릭터", Rank = "Admin", RankOrdinal = 4, Args = 1, Usage = "!inspect <TargetcharName>", UsageFromSource = true, Description = "지정한 캐릭터의 정보를 조회한다." },
            new CommandInfo { Name = "int", Aliases = new[] { "int", "setint" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!int <arg1>", UsageFromSource = false, Description = "INT를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "job", Aliases = new[] { "job", "setjob" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!job <arg1>", UsageFromSource = false, Description = "직업을 지정한 직업 ID로 바꾼다." },
            new CommandInfo { Name = "level", Aliases = new[] { "level", "setlevel", "lvl", "lv" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!level <arg1>", UsageFromSource = false, Description = "레벨을 지정한 값으로 설정한다." },
            new CommandInfo { Name = "leveluntil", Aliases = new[] { "leveluntil", "levelupuntil", "leveltill", "leveluptill" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!leveluntil <arg1>", UsageFromSource = false, Description = "지정한 레벨이 될 때까지 연속으로 레벨업시킨다." },
            new CommandInfo { Name = "luk", Aliases = new[] { "luk", "setluk" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!luk <arg1>", UsageFromSource = false, Description = "LUK를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "morph", Aliases = new[] { "morph" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Needs more args! <id>", UsageFromSource = true, Description = "캐릭터를 지정한 변신 ID의 모습으로 바꾼다." },
            new CommandInfo { Name = "mp", Aliases = new[] { "mp", "setmp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!mp <arg1>", UsageFromSource = false, Description = "최대 MP를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "removequest", Aliases = new[] { "removequest" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!removequest <arg1>", UsageFromSource = false, Description = "지정한 퀘스트를 기록에서 삭제한다." },
            new CommandInfo { Name = "setdamageskin", Aliases = new[] { "setdamageskin", "damageskin", "setds", "ds" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: <damage skin id>", UsageFromSource = true, Description = "데미지 스킨을 지정한 ID로 바꾼다." },
            new CommandInfo { Name = "sethonor", Aliases = new[] { "sethonor", "honor" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Format: !sethonor <honor exp>", UsageFromSource = true, Description = "아너 경험치를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "showbuffs", Aliases = new[] { "showbuffs" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!showbuffs", UsageFromSource = false, Description = "현재 적용 중인 버프 목록을 출력한다." },
            new CommandInfo { Name = "sp", Aliases = new[] { "sp", "setsp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!sp <arg1>", UsageFromSource = false, Description = "남은 SP를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "startquest", Aliases = new[] { "startquest" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Format: !startquest <quest id>", UsageFromSource = true, Description = "지정한 퀘스트를 수락 상태로 시작한다." },
            new CommandInfo { Name = "stats", Aliases = new[] { "stats" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!stats", UsageFromSource = false, Description = "현재 캐릭터의 스탯을 출력한다." },
            new CommandInfo { Name = "str", Aliases = new[] { "str", "setstr" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!str <arg1>", UsageFromSource = false, Description = "STR을 지정한 값으로 설정한다." },
            new CommandInfo { Name = "testtempstat", Aliases = new[] { "testtempstat" }, Category = "캐릭터", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!testtempstat", UsageFromSource = false, Description = "맵의 마지막 몬스터에게 스탯 패킷을 보내는 디버그용 명령이다." },
            new CommandInfo { Name = "toggledamagecap", Aliases = new[] { "toggledamagecap" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!toggledamagecap", UsageFromSource = false, Description = "현재 동작하지 않는다. 데미지 캡은 더 이상 이 방식으로 해제할 수 없다는 안내만 출력한다." },
            new CommandInfo { Name = "vmatrix", Aliases = new[] { "vmatrix" }, Category = "캐릭터", Rank = "Admin", RankOrdinal = 4, Args = 0, Usage = "!vmatrix", UsageFromSource = false, Description = "V매트릭스 UI를 연다." },
            new CommandInfo { Name = "vp", Aliases = new[] { "vp", "setvp" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "!vp <arg1>", UsageFromSource = false, Description = "계정의 투표 포인트를 지정한 값으로 설정한다." },
            new CommandInfo { Name = "vp", Aliases = new[] { "vp", "votepoints", "vote" }, Category = "캐릭터", Rank = "Tester", RankOrdinal = 1, Args = 1, Usage = "Usage: !vp <amount to add>", UsageFromSource = true, Description = "계정의 투표 포인트를 지정한 만큼 더한다." },

            new CommandInfo { Name = "guildstat", Aliases = new[] { "guildstat", "setguildstat" }, Category = "파티/길드", Rank = "Tester", RankOrdinal = 1, Args = 3, Usage = "Usage: !guildstat <level> <ggp> <igp>", UsageFromSource = true, Description = "길드의 레벨과 길드 포인트를 설정한다." },
            new CommandInfo { Name = "ptinfo", Aliases = new[] { "ptinfo", "partyinfo" }, Category = "파티/길드", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!ptinfo", UsageFromSource = false, Description = "현재 파티 정보를 출력한다." },
            new CommandInfo { Name = "testparty", Aliases = new[] { "testparty", "party" }, Category = "파티/길드", Rank = "Tester", RankOrdinal = 1, Args = 0, Usage = "!testparty", UsageFromSource = false, Description = "파티 기능을 테스트한다." },
        };

        /// <summary>Category names, with the "all" pseudo-entry first.</summary>
        public static readonly string[] Categories = new[]
        {
            "전체", "기타", "디버그/테스트", "서버", "소환/몬스터", "아이템", "이동", "제재", "캐릭터", "파티/길드",
        };

        /// <summary>
        /// Commands with RankOrdinal &lt;= rankOrdinal, filtered by category and a
        /// search string matched against name, aliases, usage and description.
        /// </summary>
        public static List<CommandInfo> Filter(int rankOrdinal, string category, string search)
        {
            // A new list is built on each call, so a caller can sort it or remove items from it
            // without touching All. When nothing passes the filters, the caller gets an empty list
            // rather than null.
            var res = new List<CommandInfo>();
            // Normalises the search text once, before the loop. Null, empty or whitespace-only
            // input becomes null, which turns the text filter off entirely. Any other input is
            // trimmed and lowercased with the invariant culture, so matching ignores case and does
            // not depend on the machine's culture settings. For example, "  Warp " becomes "warp".
            // Hangul has no case, so the Korean descriptions and categories pass through
            // ToLowerInvariant unchanged, and a Korean search must match them exactly as written.
            string s = string.IsNullOrWhiteSpace(search) ? null : search.Trim().ToLowerInvariant();
            // Every entry is visited; there is no early exit or limit on result size. Inside the
            // loop, the cheap integer and category checks run before any string lowercasing, so
            // text search work is only spent on entries that already pass rank and category.
            foreach (var c in All)
            {
                // Rank gate, using the ordinal alone and never the Rank string. With rankOrdinal
                // 3, entries with ordinal 0 (Player), 1 (Tester) and 3 (GameMaster) are kept and
                // ordinal 4 (Admin) is skipped. No entry uses ordinal 2, so passing 2 yields the
                // same set as passing 1. A negative value excludes every entry, and any value of 4
                // or more admits the whole table.
                if (c.RankOrdinal > rankOrdinal) continue;
                // Category gate. A null or empty category, or "전체" (the first element of
                // Categories), disables this check. Any other value must equal the entry's
                // Category exactly, because == on strings is an ordinal, case-sensitive
                // comparison. A value that is not one of the labels in Categories therefore
                // returns an empty list. The category and search filters combine with AND.
                if (!string.IsNullOrEmpty(category) && category != "전체" && c.Category != category) continue;
                // The text filter runs only when a non-blank search was given. Otherwise every
                // entry that passed the rank and category gates is added.
                if (s != null)
                {
                    // Checks Name, then Usage, then Description. The || operator short-circuits,
                    // so a later field is only lowercased when the earlier ones missed.
                    // string.Contains(string) compares ordinally, and because both sides are
                    // lowercased the match is a case-insensitive substring match. For example,
                    // "qr" hits "sendQRvalue" through its lowercased name "sendqrvalue". Matching
                    // Usage means a search for "arg1" returns entries with placeholder usages such
                    // as "!ap <arg1>". A search for "usage" hits the free-form texts that start
                    // with "Usage:". Name is dereferenced here without a null check.
                    bool hit = c.Name.ToLowerInvariant().Contains(s)
                        || (c.Usage != null && c.Usage.ToLowerInvariant().Contains(s))
                        || (c.Description != null && c.Description.ToLowerInvariant().Contains(s));
                    // Aliases are only scanned when none of the three text fields matched. For
                    // example, searching "god" does not match invincible's name, its usage
                    // "!invincible" or its description. Its aliases "god" and "godmode" do match,
                    // so the entry is kept by this loop alone.
                    if (!hit)
                    {
                        // Stops at the first alias that contains the term. An alias listed twice,
                        // as "idkboss" is, therefore cannot cause a second add. Aliases must be
                        // non-null for this foreach. An empty alias array simply yields no match.
                        foreach (string a in c.Aliases)
                            if (a.ToLowerInvariant().Contains(s)) { hit = true; break; }
                    }
                    // An entry whose name, usage, description and aliases all miss the term is
                    // dropped. It never reaches the result list.
                    if (!hit) continue;
                }
                // Entries are appended in table order, and there is no de-duplication. Both "dp"
                // entries, for instance, come back when they pass the filters. A search for
                // "randomportal" returns both the randomportal entry (by name) and the rp entry
                // (by alias).
                res.Add(c);
            }
            // Worked trace: rankOrdinal 1, category "이동", search "warp". Within that category,
            // warphere, warpmap and warpother contain "warp" but have ordinal 3, so they are
            // skipped. warptoplayer and warptouser have ordinal 1 and match by name, so the result
            // is those two, in that order. Every other Tester entry in the category has no "warp"
            // in its name, usage, description or aliases.
            return res;
        }
    }
}

/*
 * Adapts game strings for Brazilian Portuguese output from three sources: a table of whole English
 * labels, a table of word and phrase replacements applied to an existing Portuguese translation,
 * and a few rewrites chosen by what the English text mentions. Adapt is the entry point and tries
 * these in a fixed order. All tables and regexes are static and built once, and Tokens is
 * assembled from the Terms keys, so Terms must stay declared before Tokens for static
 * initialization to see it filled.
 */
using System.Text.RegularExpressions;

namespace Castaway.Runtime;

internal static class BrazilianPortuguese
{
    /// <summary>
    /// Whole-string overrides keyed by the trimmed English text and matched case-insensitively, so
    /// "save game" and "Save Game" both yield "Salvar jogo"; a hit replaces the entire translation
    /// instead of editing it.
    /// </summary>
    private static readonly Dictionary<string, string> Labels = new(StringComparer.OrdinalIgnoreCase)
    {
        ["There are exactly 1001 uses for palm fronds, but if you discover a new one, then that number will be bumped up to 1002."] = "As folhas de palmeira têm 1.001 utilidades. Se você descobrir mais uma, serão 1.002.",
        ["Plans & Ideas"] = "Planos e ideias",
        ["Clothing Plans"] = "Projetos de roupas",
        ["Tool Plans"] = "Projetos de ferramentas",
        ["Grab Mode"] = "Modo de pegar",
        ["Enter Grab Mode"] = "Entrar no modo de pegar",
        ["Exit Grab Mode"] = "Sair do modo de pegar",
        ["Save"] = "Salvar",
        ["Save Game"] = "Salvar jogo",
        ["Load Game"] = "Carregar jogo",
        ["Continue Game"] = "Continuar jogo",
        ["Start New Game"] = "Iniciar novo jogo",
        ["New Game"] = "Novo jogo",
        ["Quit Game"] = "Sair do jogo",
        ["Game Options"] = "Opções do jogo",
        ["Exit to Main Menu"] = "Voltar ao menu principal",
        ["Main Menu"] = "Menu principal",
        ["Game Saved"] = "Jogo salvo",
        ["Save and Quit"] = "Salvar e sair",
        ["Save Changes"] = "Salvar alterações",
        ["Overwrite"] = "Sobrescrever",
        ["First Name"] = "Nome",
        ["Last Name"] = "Sobrenome",
        ["Hair Style"] = "Penteado",
        ["Hair Color"] = "Cor do cabelo",
        ["Hats"] = "Chapéus",
        ["Glasses"] = "Óculos",
        ["Skin Tone"] = "Tom de pele",
        ["Body Shape"] = "Tipo físico",
        ["Accept"] = "Aceitar",
        ["Back"] = "Voltar",
        ["Cancel"] = "Cancelar",
        ["Confirm"] = "Confirmar",
        ["Select"] = "Selecionar",
        ["Loading"] = "Carregando",
        ["Loading..."] = "Carregando...",
        ["Press Start Button"] = "Pressione Start",
        ["Customize"] = "Personalizar",
        ["Randomize Sim"] = "Gerar Sim aleatório",
        ["Create a Crew"] = "Criar tripulação",
        ["Add a Sim"] = "Adicionar Sim",
        ["Done"] = "Concluir",
        ["Tutorial"] = "Tutorial",
        ["Pause"] = "Pausar",
        ["Game Paused"] = "Jogo pausado",
        ["Paused"] = "Jogo pausado",
        ["Resume Game"] = "Voltar ao jogo",
        ["Harvest Palm Fronds"] = "Colher folhas de palmeira",
        ["Harvest Coconuts"] = "Colher cocos",
        ["Harvest Wood"] = "Coletar madeira",
        ["Put in Inventory"] = "Guardar no inventário",
        ["Grab"] = "Pegar",
        ["Travel"] = "Viajar",
        ["Map Legend"] = "Legenda do mapa",
        ["Shipwreck Island"] = "Ilha do Naufrágio",
        ["Pier Beach"] = "Praia do Píer",
        ["Palm Frond"] = "Folha de palmeira",
        ["Deep Jungle"] = "Selva Profunda",
        ["Ranger"] = "Guarda florestal",
        ["Mechanic"] = "Mecânico",
        ["Doctor"] = "Médico",
        ["Chef"] = "Chef de cozinha",
        ["Musician"] = "Músico",
        ["Executive"] = "Executivo",
        ["Teacher"] = "Professor",
        ["Personal Info"] = "Informações pessoais",
        ["Inventory"] = "Inventário",
        ["Resources"] = "Recursos",
        ["Read Book"] = "Ler livro",
        ["Build Fire"] = "Montar fogueira",
        ["Light Fire"] = "Acender fogueira",
        ["Bamboo Fishing Pole"] = "Vara de pesca de bambu",
        ["Cooking Fire"] = "Fogueira para cozinhar",
        ["Rename Chimp"] = "Renomear chimpanzé",
        ["Play"] = "Jogar",
        ["Yes"] = "Sim",
        ["No"] = "Não",
        ["Fire Fighter"] = "Bombeiro",
        ["Paramedic"] = "Paramédico",
        ["Pet Trainer"] = "Adestrador de animais",
        ["Thief"] = "Ladrão",
        ["Housecat"] = "Gato doméstico",
        ["Business"] = "Negócios",
        ["Goal Completed!!!"] = "Objetivo concluído!",
    };

    /// <summary>
    /// Replacements applied inside a Portuguese translation; keys match only as whole words through
    /// Tokens, and multi-word keys such as "uma sandes" win over their shorter parts ("sandes")
    /// because the pattern lists keys longest first. Lookups ignore case, and Case rebuilds the
    /// casing of the replacement.
    /// </summary>
    private static readonly Dictionary<string, string> Terms = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Praia do Cais"] = "Praia do Píer",
        ["Modo Agarrar"] = "modo de pegar",
        ["Planos de Roupa"] = "Projetos de roupas",
        ["guarda-fatos"] = "guarda-roupa",
        ["fato de banho"] = "roupa de banho",
        ["fatos de banho"] = "roupas de banho",
        ["fato de mergulho"] = "roupa de mergulho",
        ["cana de pesca"] = "vara de pesca",
        ["canas de pesca"] = "varas de pesca",
        ["está a carregar"] = "está carregando",
        ["a carregar o jogo"] = "carregando o jogo",
        ["ecrã"] = "tela", ["ecrãs"] = "telas", ["ficheiro"] = "arquivo", ["ficheiros"] = "arquivos",
        ["exactamente"] = "exatamente", ["exactidão"] = "exatidão", ["acção"] = "ação", ["acções"] = "ações", ["objecto"] = "objeto", ["objectos"] = "objetos", ["objectivo"] = "objetivo", ["objectivos"] = "objetivos",
        ["activar"] = "ativar", ["activado"] = "ativado", ["activada"] = "ativada", ["activou"] = "ativou", ["activo"] = "ativo", ["actividade"] = "atividade", ["actividades"] = "atividades",
        ["interacção"] = "interação", ["interacções"] = "interações", ["direcção"] = "direção", ["direcções"] = "direções", ["directamente"] = "diretamente", ["directo"] = "direto", ["directa"] = "direta", ["rectangular"] = "retangular", ["recta"] = "reta",
        ["selecção"] = "seleção", ["seleccionar"] = "selecionar", ["selecciona"] = "seleciona", ["seleccione"] = "selecione", ["seleccionado"] = "selecionado", ["seleccionada"] = "selecionada", ["seleccionados"] = "selecionados", ["seleccionadas"] = "selecionadas",
        ["protecção"] = "proteção", ["protector"] = "protetor", ["protectores"] = "protetores", ["protectora"] = "protetora", ["colector"] = "coletor", ["colectora"] = "coletora", ["colectores"] = "coletores", ["colecção"] = "coleção", ["colecções"] = "coleções", ["coleccionar"] = "colecionar",
        ["projectos"] = "projetos", ["projecto"] = "projeto", ["projectar"] = "projetar", ["óptimo"] = "ótimo", ["óptima"] = "ótima", ["óptimas"] = "ótimas", ["óptimos"] = "ótimos", ["bónus"] = "bônus", ["prémio"] = "prêmio", ["prémios"] = "prêmios", ["facto"] = "fato", ["factos"] = "fatos", ["equipa"] = "equipe", ["equipas"] = "equipes", ["utilizador"] = "usuário", ["utilizadores"] = "usuários", ["húmido"] = "úmido", ["húmida"] = "úmida", ["humidade"] = "umidade", ["efectuadas"] = "efetuadas", ["efectuar"] = "efetuar",
        ["electrodomésticos"] = "eletrodomésticos", ["electrónico"] = "eletrônico", ["electrónica"] = "eletrônica", ["electrónicos"] = "eletrônicos", ["electrodoméstico"] = "eletrodoméstico", ["telemóvel"] = "celular", ["telemóveis"] = "celulares", ["frigorífico"] = "geladeira", ["frigoríficos"] = "geladeiras",
        ["uma sandes"] = "um sanduíche", ["sandes toscana"] = "sanduíche toscano", ["sandes"] = "sanduíche", ["relva"] = "grama", ["cinzento"] = "cinza", ["cinzenta"] = "cinza", ["pequeno-almoço"] = "café da manhã", ["desporto"] = "esporte", ["desportos"] = "esportes", ["desportivo"] = "esportivo", ["desportiva"] = "esportiva", ["controlo"] = "controle", ["controlos"] = "controles", ["autocolante"] = "adesivo", ["autocolantes"] = "adesivos",
        ["correctamente"] = "corretamente", ["correcto"] = "correto", ["correcta"] = "correta", ["calças curtas"] = "calças capri",
        ["carregue no botão"] = "pressione o botão", ["prima o botão"] = "pressione o botão", ["prima para"] = "pressione para", ["mantenha premido"] = "mantenha pressionado", ["mantenha premida"] = "mantenha pressionada",
    };

    /// <summary>
    /// The alternatives before the term list match markup tags, dollar variables, printf-style
    /// specifiers, braces, brackets and underscore identifiers; none of these can equal a Terms
    /// key, so the replacer returns them untouched and words inside placeholders are never
    /// rewritten. Alternatives are tried left to right, so a placeholder beginning at the same
    /// position as a term wins.
    /// </summary>
    private static readonly Regex Tokens = new(
        @"<[^>]*>|\$[\w]+|%[-+\d.\w]*[a-zA-Z]|\{[^}]*\}|\[[^\]]*\]|\b[\w]*_[\w]*\b|\b(?:" + string.Join("|", Terms.Keys.OrderByDescending(k => k.Length).Select(Regex.Escape)) + @")\b",
        RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    /// <summary>
    /// Forms of guardar that are rewritten to matching forms of salvar, but only when the English
    /// source mentions saving.
    /// </summary>
    private static readonly Regex SaveTerms = new(@"\b(guardar|guardados|guardadas|guardado|guardada)\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    /// <summary>
    /// Copies the capitalization of the matched text onto the replacement: a lowercase start keeps
    /// the target as given, all-uppercase letters give an uppercase target, and anything else
    /// capitalizes only the first letter. "Ecrã" gives "Tela", "ECRÃ" gives "TELA", and "Modo
    /// Agarrar" turns "modo de pegar" into "Modo de pegar". Source and target must be non-empty.
    /// </summary>
    private static string Case(string source, string target) => !char.IsUpper(source[0]) ? target : source.All(c => !char.IsLetter(c) || char.IsUpper(c)) ? target.ToUpperInvariant() : char.ToUpperInvariant(target[0]) + target[1..];
    /// <summary>
    /// english is the source text, pt the existing translation, and missing marks that no usable
    /// translation exists; each early return skips every later rewrite.
    /// </summary>
    internal static string Adapt(string english, string pt, bool missing) {
        // A label hit wins even when missing is true. The exception keeps "Play" from becoming
        // "Jogar" when the translation already reads "Tocar" or "Brincar"; that case falls through
        // to the normal rewrite of pt.
        if (Labels.TryGetValue(english.Trim(), out var label) && !(english.Trim().Equals("Play", StringComparison.OrdinalIgnoreCase) && !missing && pt.Trim() is ("Tocar" or "Brincar"))) return label;
        // With no translation the English text is returned unchanged.
        if (missing) return english;
        // A single token containing an underscore is treated as an identifier and kept, so
        // "ui_title" passes through unchanged.
        if (pt.Contains('_') && !pt.Any(char.IsWhiteSpace)) return pt;
        // Each Tokens match is looked up in Terms; hits are replaced with the case of the match
        // and everything else is emitted as is. Example: "Seleccione o ficheiro" becomes
        // "Selecione o arquivo".
        var translated = Tokens.Replace(pt, m => Terms.TryGetValue(m.Value, out var replacement) ? Case(m.Value, replacement) : m.Value);
        // Only when the English mentions a camera is câmara changed to câmera, in lowercase and
        // capitalized forms; this is a plain substring replace without word boundaries.
        if (english.Contains("camera", StringComparison.OrdinalIgnoreCase)) translated = translated.Replace("câmara", "câmera").Replace("Câmara", "Câmera");
        // Runs when the English mentions save but contains nothing starting with lifesav, such as
        // lifesaver. Each form maps to its salvar counterpart with case preserved, and the
        // fallback arm covers guardada, so "Partida guardada" becomes "Partida salva".
        if (english.Contains("save", StringComparison.OrdinalIgnoreCase) && !english.Contains("lifesav", StringComparison.OrdinalIgnoreCase)) translated = SaveTerms.Replace(translated, m => Case(m.Value, m.Value.ToLowerInvariant() switch { "guardar" => "salvar", "guardados" => "salvos", "guardadas" => "salvas", "guardado" => "salvo", _ => "salva" }));
        return translated;
    }
}

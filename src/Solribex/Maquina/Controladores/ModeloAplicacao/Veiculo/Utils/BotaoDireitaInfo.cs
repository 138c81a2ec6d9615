using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;

/// <summary>Um botão das barras de navegação, escondido até que o seu menu o mostre.</summary>
public class BotaoDireitaInfo(string nomeBotao, string tituloBotao, byte[] icone, Action funcao, bool isVisible = false)
    : EstruturaMenus(nomeBotao, tituloBotao, icone, funcao, false, isVisible);

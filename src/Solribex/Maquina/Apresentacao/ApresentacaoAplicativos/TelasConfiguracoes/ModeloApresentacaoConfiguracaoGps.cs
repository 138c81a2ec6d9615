using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using VeiculoApp;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public class ModeloApresentacaoConfiguracaoGps(Registro registro, Navegador navegador) : ModeloApresentacaoPaginaConfiguracao(navegador)
{
    public void InicializarConfiguracoesGps(IdentidadeAplicativo aplicativo)
    {
        Mostrar("Configuração GPS",
            ("Aplicativo", aplicativo.Nome),
            ("Fonte de correção", registro.Parametros.FonteCorrecaoGps),
            ("Frequência", $"{registro.Parametros.FrequenciaGpsHz} Hz"));
    }
}

/*
 * Builds the vehicle application container from two builders. The vehicle configuration
 * registrations come first, followed by an immutable builder holding this module's transient
 * presentation registrations. Both sequences are iterators, so their bodies run only when they are
 * enumerated.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloGuia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloNenhum;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ModuloPiloto;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.Components;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.DependencyInversion;
using VeiculoApp.Apresentacao.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.DependencyInversion
{
    public class ApresentacaoVeiculoAplicativoContainerRegistration : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetBuilders must be static because it is called in the base constructor argument, where
        /// instance members cannot be used.
        /// </summary>
        public ApresentacaoVeiculoAplicativoContainerRegistration() : base(GetBuilders())
        {
        }

        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            // The configuration builder is placed ahead of this module's own registrations in the
            // sequence given to the base.
            yield return new ApresentacaoVeiculoConfiguracaoContainerRegistration();
            yield return new ImmutableContainerBuilder(GetRegistrations());
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Every presentation type in this list goes through CreateTransient.
            yield return CreateTransient<ApresentacaoTelaInicialVeiculo>();
            yield return CreateTransient<ApresentacaoOpcoesControladorVeiculo>();
            yield return CreateTransient<ApresentacaoVeiculoNenhum>();
            yield return CreateTransient<ApresentacaoVeiculoGuia2D>();
            yield return CreateTransient<ApresentacaoNavegacaoGuia2D>();
            yield return CreateTransient<ApresentacaoVeiculoGuia3D>();
            yield return CreateTransient<ApresentacaoNavegacaoGuiaMapa3D>();
            yield return CreateTransient<ApresentacaoVeiculoPilotoGuia>();
            yield return CreateTransient<NavegacaoComBarraDireitaGuia2D>();
            yield return CreateTransient<NavegacaoComBarraDireitaGuia3D>();
            yield return CreateTransient<ApresentacaoVeiculoLoadingScreen>();
            // The test presentation is registered in the same way as the screens above.
            yield return CreateTransient<ApresentacaoVeiculoTest>();
        }
    }
}
